/*
 * Maps one server's daily usage row, keyed jointly by ServiceCode and Day. The row holds counts of
 * companies, companies in use, logged-in users, guests and sessions, plus a record time.
 * DetailRecord holds CompanyDayUseRecord rows, but it is flagged NotToDataBase, so it is a
 * companion collection rather than a column of this row.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
using System;
using System.Collections.Generic;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 服务器每日使用情况记录
    /// </summary>
    [DbTableSet(2)]
    public class CompanyServiceDayUseRecord : TableTemplate
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CompanyServiceDayUseRecord()
        {
            this.ServiceCode = string.Empty;
            // Day forms the key with ServiceCode. New records for the same server share
            // ServiceCode and Day 0 until Day is set.
            this.Day = 0;
            this.CompanyNumber = 0;
            this.UseCompanyNumber = 0;
            this.LoginUserNumber = 0;
            // RecordTime comes from the local clock at construction, not from Day. The two stay
            // independent unless a caller aligns them.
            this.RecordTime = DateTime.Now;
            this.GuestTotal = 0;
            this.SessionTotal = 0;

            // Starting DetailRecord as an empty list lets company rows be appended directly.
            this.DetailRecord = new List<CompanyDayUseRecord>();
        }

        /// <summary>
        ///  服务器编号
        /// </summary>
        [FieldAttribute(Name = "服务器编号", Order = 1)]
        [PrimaryKeyAttribute]
        public string ServiceCode { get; set; }

        /// <summary>
        /// 0开始计算，为日期记录
        /// </summary>
        [FieldAttribute(Name = "日", Order = 2)]
        [PrimaryKeyAttribute]
        public int Day { get; set; }

        /// <summary>
        /// 公司数量
        /// </summary>
        [FieldAttribute(Name = "公司数量", Order = 3)]
        public int CompanyNumber { get; set; }

        /// <summary>
        /// 使用公司数量
        /// </summary>
        [FieldAttribute(Name = "使用公司数量", Order = 4)]
        public int UseCompanyNumber { get; set; }

        /// <summary>
        /// 登陆用户数量
        /// </summary>
        [FieldAttribute(Name = "登陆用户数", Order = 5)]
        public int LoginUserNumber { get; set; }

        /// <summary>
        /// 记录时间
        /// </summary>
        [FieldAttribute(Name = "记录时间", Order = 6)]
        public DateTime RecordTime { get; set; }

        /// <summary>
        /// 总访客数量
        /// </summary>
        [FieldAttribute(Name = "访客数量", Order = 7)]
        public int GuestTotal { get; set; }

        /// <summary>
        /// 总会话数量
        /// </summary>
        [FieldAttribute(Name = "会话数量", Order = 8)]
        public int SessionTotal { get; set; }

        /// <summary>
        /// 详细记录
        /// </summary>
        [FieldAttribute(Name = "详细记录", Order = 9, NotToConvert = NotToConvertOption.NotToDataBase)]
        public List<CompanyDayUseRecord> DetailRecord { get; set; }
    }
}
