/*
 * Stores one account's guest totals, keyed by AppID alone as [PrimaryKey]: all guests, subscribed
 * guests and the time they were counted. The class derives from TableTemplate and is marked
 * DbTableSetAttribute(1).
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.ReportModel.ReportModels
{
    /// <summary>
    /// 微信访客统计报表
    /// </summary>
    [DbTableSetAttribute(1)]
    public class WeiXinGuestReportInFo : TableTemplate
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public WeiXinGuestReportInFo()
        {
            AppID = string.Empty;
            // Total and SubscribeTotal are longs and start at 0.
            Total = 0;
            SubscribeTotal = 0;
            // CreateTime starts at DateTime.MinValue, not the construction time that
            // WeiXinGuestDayReportInfo uses.
            CreateTime = DateTime.MinValue;
        }

        /// <summary>
        /// 公众号ID
        /// </summary>
        [FieldAttribute(Name = "AppID", Order = 1)]
        [PrimaryKey]
        public string AppID { get; set; }

        /// <summary>
        /// 总访客数量
        /// </summary>
        [FieldAttribute(Name = "总访客数量", Order = 2)]
        public long Total { get; set; }

        /// <summary>
        /// 总关注用户
        /// </summary>
        [FieldAttribute(Name = "关注用户", Order = 3)]
        public long SubscribeTotal { get; set; }

        /// <summary>
        /// 统计时间
        /// </summary>
        [FieldAttribute(Name = "统计时间", Order = 4)]
        public DateTime CreateTime { get; set; }
    }
}
