/*
 * Holds one company's cached counters: company ID, cache creation time, guest, session and
 * first-visit totals, the user last given an auto-allotted session, and the auto-allotted session
 * count. The four counters share names with columns of CompanyDayUseRecord, though nothing here
 * copies values between them.
 */
using System;
using WeldeRio.Utility;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// Redis中公司级别的数据
    /// </summary>
    public class RedisCompanyDataModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public RedisCompanyDataModel()
        {
            this.CompanyID = string.Empty;
            // CreateTime is stamped when the object is built, so it holds the construction time
            // until it is overwritten.
            this.CreateTime = DateTime.Now;
            this.TotalGuestCount = 0;
            this.TotalSessionCount = 0;
            this.TotalFirstCount = 0;
            // LastAllotUserID starts as empty text and AutoAllotSessionCount at 0. Neither changes
            // unless a caller sets it.
            this.LastAllotUserID = string.Empty;
            this.AutoAllotSessionCount = 0;
        }

        /// <summary>
        /// 公司ID
        /// </summary>
        [Field(Name = "公司ID", Order = 1)]
        public string CompanyID { get; set; }


        /// <summary>
        /// 建立缓存时间
        /// </summary>
        [Field(Name = "建立缓存时间", Order = 2)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 总访客数
        /// </summary>
        [Field(Name = "总访客数", Order = 3)]
        public int TotalGuestCount { get; set; }

        /// <summary>
        /// 会话数
        /// </summary>
        [Field(Name = "会话数", Order = 5)]
        public int TotalSessionCount { get; set; }

        /// <summary>
        /// 首次访客数
        /// </summary>
        [Field(Name = "首次访客数", Order = 6)]
        public int TotalFirstCount { get; set; }

        /// <summary>
        /// 最后一次分配用户ID
        /// </summary>
        [Field(Name = "最后分配用户ID", Order = 7)]
        public string LastAllotUserID { get; set; }

        /// <summary>
        /// 自动分配会话数
        /// </summary>
        [Field(Name = "自动分配会话数", Order = 8)]
        public int AutoAllotSessionCount { get; set; }
    }
}
