/*
 * Holds one statistics row for a public account, keyed jointly by AppID, Day and Hour, so each
 * account has at most one row per hour of a given day. It records the time range, the traffic
 * source, and counts of first visits, unique visitors, unfollows and converted visitors. It uses
 * Field and PrimaryKey attributes but does not derive from TableTemplate. The constructor only
 * zeroes the fields.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    ///     公众号会话统计记录
    /// </summary>
    public class AppSessionStatisticsRecord
    {
        /// <summary>
        /// Zeroes every counter and key part, so a new record adds nothing to a total until it is
        /// filled in.
        /// </summary>
        public AppSessionStatisticsRecord()
        {
            // TickTime is a long that starts at 0. Nothing in this class fills it in or derives it
            // from StartTime or Day.
            TickTime = 0;
            AppID = string.Empty;
            // Day is stored as an integer in yyyyMMdd form, so comparing two such numbers orders
            // them by date. It starts at 0, which matches no real day.
            Day = 0;
            SourceKey = string.Empty;
            SourceRemark = string.Empty;
            // DateTime.MinValue marks the range as unset. Unlike the session models, which start
            // at DateTime.Now, this class leaves no real time in these fields until they are
            // filled.
            StartTime = DateTime.MinValue;
            EndTime = DateTime.MinValue;
            TotalFirstCount = 0;
            TotalGuestCount = 0;
            MissGuestCount = 0;
            EfficaciousGuestCount = 0;
            // Hour 0 is both the starting value and a real hour of the day, so an unset row looks
            // the same as one for the first hour.
            Hour = 0;
        }
        #region 属性

        /// <summary>
        /// 完完整整的日期时间
        /// </summary>
        [Field(Name = "TickTime", Order = 0)]
        public long TickTime { get; set; }

        /// <summary>
        ///     用户ID
        /// </summary>
        [Field(Name = "用户ID", Order = 1)]
        [PrimaryKey]
        public string AppID { get; set; }

        /// <summary>
        ///     日期 如 20131010 这种格式
        /// </summary>
        [Field(Name = "日期", Order = 2)]
        [PrimaryKey]
        public int Day { get; set; }

        /// <summary>
        ///     来源ID
        /// </summary>
        [Field(Name = "来源ID", Order = 3)]
        public string SourceKey { get; set; }

        /// <summary>
        ///     来源说明
        /// </summary>
        [Field(Name = "来源说明", Order = 4)]
        public string SourceRemark { get; set; }

        /// <summary>
        ///     开始时间
        /// </summary>
        [Field(Name = "开始时间", Order = 5)]
        public DateTime StartTime { get; set; }

        /// <summary>
        ///     结束时间
        /// </summary>
        [Field(Name = "结束时间", Order = 6)]
        public DateTime EndTime { get; set; }

        /// <summary>
        ///     （访客首次来访，仅客服数据，对话多次交谈后取第一次的客服记录，同日客服对话记录 /1/客服首次接待日期）
        /// </summary>
        [Field(Name = "首次来访数量", Order = 7)]
        public int TotalFirstCount { get; set; }

        /// <summary>
        ///     （日调取后台统计结果效果，此处是为了方便自己查看统计是否合理，统计同日ip有几条记录，除以所有客服的会话数即可/
        /// </summary>
        [Field(Name = "独立访客数", Order = 8)]
        public int TotalGuestCount { get; set; }

        /// <summary>
        ///     取消关注数
        /// </summary>
        [Field(Name = "取消关注数", Order = 9)]
        public int MissGuestCount { get; set; }

        /// <summary>
        ///     转化访客数量
        /// </summary>
        [Field(Name = "转化访客数量", Order = 10)]
        public int EfficaciousGuestCount { get; set; }

        /// <summary>
        ///     第几个小时
        /// </summary>
        [Field(Name = "小时", Order = 11)]
        [PrimaryKey]
        public int Hour { get; set; }

        #endregion
    }
}
