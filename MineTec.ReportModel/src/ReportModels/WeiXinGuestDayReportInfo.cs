/*
 * Stores one account's follower figures for one day, with AppID and Day marked [PrimaryKey]. Each
 * row holds the subscribe count, the unsubscribe count, the total and the time it was counted. The
 * class derives from TableTemplate and is marked DbTableSetAttribute(1).
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.ReportModel.ReportModels
{
    /// <summary>
    /// 微信每天访客统计信息
    /// </summary>
    [DbTableSetAttribute(1)]
    public class WeiXinGuestDayReportInfo : TableTemplate
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public WeiXinGuestDayReportInfo()
        {
            AppID = string.Empty;
            // Day is an int rather than a DateTime and starts at 0. The three counts are longs
            // that start at 0.
            Day = 0;
            SubscribeCount = 0;
            UnsubscribeCount = 0;
            Total = 0;
            // CreateTime takes the clock reading at construction, unlike WeiXinGuestReportInFo,
            // whose CreateTime starts at DateTime.MinValue.
            CreateTime = DateTime.Now;
        }

        /// <summary>
        /// 公众号ID
        /// </summary>
        [FieldAttribute(Name = "AppID", Order = 1)]
        [PrimaryKey]
        public string AppID { get; set; }

        /// <summary>
        /// 日期
        /// </summary>
        [FieldAttribute(Name = "日期", Order = 2)]
        [PrimaryKey]
        public int Day { get; set; }

        /// <summary>
        /// 关注粉丝数量
        /// </summary>
        [FieldAttribute(Name = "关注粉丝数量", Order = 3)]
        public long SubscribeCount { get; set; }

        /// <summary>
        /// 取消
        /// </summary>
        [FieldAttribute(Name = "取消", Order = 4)]
        public long UnsubscribeCount { get; set; }

        /// <summary>
        /// 总粉丝数
        /// </summary>
        [FieldAttribute(Name = "总粉丝数", Order = 5)]
        public long Total { get; set; }

        /// <summary>
        /// 统计时间
        /// </summary>
        [FieldAttribute(Name = "统计时间", Order = 6)]
        public DateTime CreateTime { get; set; }
    }
}
