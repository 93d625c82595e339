/*
 * Maps a per-company daily usage row, keyed jointly by CompanyID and an integer Day. The row holds
 * counters for users, guests, effective sessions, invitations, sessions, running totals and
 * auto-allotted sessions, plus the time span the row covers. The constructor zeroes every counter
 * and stamps both ends of the span with the current time. LastUpdateTime sits outside the
 * Field-attributed columns as runtime data.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
using System;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 公司每日使用情况记录
    /// </summary>
    [DbTableSet(1)]
    public class CompanyDayUseRecord : TableTemplate
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CompanyDayUseRecord()
        {
            this.CompanyID = string.Empty;
            // Day forms the key together with CompanyID. Two new records for one company therefore
            // share the same key (same ID, Day 0) until Day is assigned.
            this.Day = 0;
            this.UserNumber = 0;
            this.GuestNumber = 0;
            this.SuccessTotal = 0;
            this.InviteNumber = 0;
            this.SessionTotal = 0;
            // StartTime and EndTime come from two separate DateTime.Now calls. EndTime can
            // therefore be a tick or so later than StartTime rather than exactly equal.
            this.StartTime = DateTime.Now;
            this.EndTime = DateTime.Now;
            // The Total counters are separate columns from GuestNumber and SessionTotal. The two
            // groups are stored independently, and neither is derived from the other here.
            this.TotalGuestCount = 0;
            this.TotalSessionCount = 0;
            this.TotalFirstCount = 0;
            // LastUpdateTime is not set here, so it starts at DateTime.MinValue.
            this.AutoAllotSessionCount = 0;
        }

        /// <summary>
        /// 公司ID
        /// </summary>
        [FieldAttribute(Name = "公司ID", Order = 1)]
        [PrimaryKeyAttribute]
        public string CompanyID { get; set; }

        /// <summary>
        /// 日期
        /// </summary>
        [FieldAttribute(Name = "日期", Order = 2)]
        [PrimaryKeyAttribute]
        public int Day { get; set; }

        /// <summary>
        /// 使用用户数量
        /// </summary>
        [FieldAttribute(Name = "使用用户数量", Order = 3)]
        public int UserNumber { get; set; }

        /// <summary>
        /// 访客数量
        /// </summary>
        [FieldAttribute(Name = "访客数量", Order = 4)]
        public int GuestNumber { get; set; }

        /// <summary>
        /// 有效对话次数
        /// </summary>
        [FieldAttribute(Name = "有效对话数量", Order = 5)]
        public int SuccessTotal { get; set; }

        /// <summary>
        /// 邀请次数
        /// </summary>
        [FieldAttribute(Name = "邀请数量", Order = 6)]
        public int InviteNumber { get; set; }

        /// <summary>
        /// 会话总数
        /// </summary>
        [FieldAttribute(Name = "会话总数", Order = 7)]
        public int SessionTotal { get; set; }

        /// <summary>
        /// 记录开始时间
        /// </summary>
        [FieldAttribute(Name = "开始时间", Order = 8)]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 记录结束时间
        /// </summary>
        [FieldAttribute(Name = "结束时间", Order = 9)]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 总的访客数量
        /// </summary>
        [FieldAttribute(Name = "总访客数", Order = 10)]
        public int TotalGuestCount { get; set; }

        /// <summary>
        /// 总的会话数量
        /// </summary>
        [FieldAttribute(Name = "总会话数", Order = 11)]
        public int TotalSessionCount { get; set; }

        /// <summary>
        /// 第一次访问
        /// </summary>
        [FieldAttribute(Name = "首次访问", Order = 12)]
        public int TotalFirstCount { get; set; }

        /// <summary>
        /// 自动分配会话数
        /// </summary>
        [FieldAttribute(Name = "自动分配会话数", Order = 13)]
        public int AutoAllotSessionCount { get; set; }

        #region 运行时数据
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public DateTime LastUpdateTime { get; set; }
        #endregion
    }
}
