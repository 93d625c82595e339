/*
 * Holds one agent's statistics for one day, keyed jointly by UserID and Day and mapped to a table
 * through TableTemplate, DbTableSet and the Field attributes. The columns fall into time totals
 * (online and away time, response times), session outcome counts (effective, missed, unanswered,
 * closed by either side, invited, returned, transferred, auto-assigned, manual), rating and
 * visitor totals, and message counts. The constructor zeroes everything, so a row starts as an
 * empty day that counters can be added to.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    ///     客服统计记录
    /// </summary>
    [DbTableSet(6)]
    public class UserSessionStatisticsRecord: TableTemplate
    {
        /// <summary>
        /// Zeroes every counter and time, so values can be added to a new row directly without
        /// treating a missing value specially.
        /// </summary>
        public UserSessionStatisticsRecord()
        {
            // UserID and Day together form the key, so one agent has at most one row per day.
            UserID = string.Empty;
            // Day is an integer in yyyyMMdd form. Its starting value of 0 matches no real day.
            Day = 0;
            // DateTime.MinValue marks the day's start and end as not yet recorded.
            StartTime = DateTime.MinValue;
            EndTime = DateTime.MinValue;
            // OnlineTime and OutTime are doubles, and the unit is not fixed by this class.
            OnlineTime = 0;
            OutTime = 0;
            LoginCount = 0;
            EndReceptionCount = 0;
            EfficaciousCount = 0;
            PhoneCount = 0;
            MissCount = 0;
            NoAnswerCount = 0;
            OnlyAccessCount = 0;
            GuestCloseCount = 0;
            UserCloseCount = 0;
            InviteCount = 0;
            BackCount = 0;
            TransferCount = 0;
            AutoAllotCount = 0;
            ReceptionCount = 0;
            // TotalGrade is an integer total of ratings. For example, one rating of 10 and one of
            // 50 add up to 60.
            TotalGrade = 0;
            TotalFirstCount = 0;
            TotalGuestCount = 0;
            // TotalResponseTime is a double, while TotalResponseCount is a long. If the two are
            // read as a pair to get an average, for example 120 over 8 giving 15, a count of 0 has
            // to be handled.
            TotalResponseTime = 0;
            TotalResponseCount = 0;
            SendMessageCount = 0;
            ReceiveMessageCount = 0;
            // FirstResponseTime and FirstResponseCount both start at 0. A day with no first
            // responses keeps 0 here rather than an empty value.
            FirstResponseTime = 0;
            FirstResponseCount = 0;
        }

        #region 属性

        /// <summary>
        ///     用户ID
        /// </summary>
        [Field(Name = "用户ID", Order = 1)]
        [PrimaryKey]
        public string UserID { get; set; }

        /// <summary>
        ///     日期 如 20131010 这种格式
        /// </summary>
        [Field(Name = "日期", Order = 2)]
        [PrimaryKey]
        public int Day { get; set; }

        /// <summary>
        ///     开始时间
        /// </summary>
        [Field(Name = "开始时间", Order = 3)]
        public DateTime StartTime { get; set; }

        /// <summary>
        ///     结束时间
        /// </summary>
        [Field(Name = "结束时间", Order = 4)]
        public DateTime EndTime { get; set; }

        /// <summary>
        ///     在线时长
        /// </summary>
        [Field(Name = "在线时长", Order = 5)]
        public double OnlineTime { get; set; }

        /// <summary>
        ///     离开时长
        /// </summary>
        [Field(Name = "离开时长", Order = 6)]
        public double OutTime { get; set; }

        /// <summary>
        ///     登陆次数
        /// </summary>
        [Field(Name = "登陆次数", Order = 7)]
        public int LoginCount { get; set; }

        /// <summary>
        ///     会话总数
        /// </summary>
        [Field(Name = "会话总数", Order = 8)]
        public int EndReceptionCount { get; set; }

        /// <summary>
        ///     有效对话
        /// </summary>
        [Field(Name = "有效对话", Order = 9)]
        public int EfficaciousCount { get; set; }

        /// <summary>
        ///     留电话数
        /// </summary>
        [Field(Name = "留电话数", Order = 10)]
        public int PhoneCount { get; set; }

        /// <summary>
        ///     错失对话数
        /// </summary>
        [Field(Name = "错失对话数", Order = 11)]
        public int MissCount { get; set; }

        /// <summary>
        ///     未应答数
        /// </summary>
        [Field(Name = "未应答数", Order = 12)]
        public int NoAnswerCount { get; set; }

        /// <summary>
        ///     仅访问数
        /// </summary>
        [Field(Name = "仅访问数", Order = 13)]
        public int OnlyAccessCount { get; set; }

        /// <summary>
        ///     访客主动关闭
        /// </summary>
        [Field(Name = "访客主动关闭", Order = 14)]
        public int GuestCloseCount { get; set; }

        /// <summary>
        ///     客服主动关闭
        /// </summary>
        [Field(Name = "客服主动关闭", Order = 15)]
        public int UserCloseCount { get; set; }

        /// <summary>
        ///     主动邀请数量
        /// </summary>
        [Field(Name = "主动邀请数量", Order = 16)]
        public int InviteCount { get; set; }

        /// <summary>
        ///     退回对话数
        /// </summary>
        [Field(Name = "退回对话数", Order = 17)]
        public int BackCount { get; set; }

        /// <summary>
        ///     转接对话数
        /// </summary>
        [Field(Name = "转接对话数", Order = 18)]
        public int TransferCount { get; set; }

        /// <summary>
        ///     （同日自动分配对话，时长/次数/占比）
        /// </summary>
        [Field(Name = "自动分配对话", Order = 19)]
        public int AutoAllotCount { get; set; }

        /// <summary>
        ///     手动接待对话数
        /// </summary>
        [Field(Name = "手动接待对话数", Order = 20)]
        public int ReceptionCount { get; set; }

        /// <summary>
        ///     满意度（同日满意度评价，包括10分满分/30分一般/50分不满意）
        /// </summary>
        [Field(Name = "总分数", Order = 21)]
        public int TotalGrade { get; set; }

        /// <summary>
        ///     （访客首次来访，仅客服数据，对话多次交谈后取第一次的客服记录，同日客服对话记录 /1/客服首次接待日期）
        /// </summary>
        [Field(Name = "首次来访数量", Order = 22)]
        public int TotalFirstCount { get; set; }

        /// <summary>
        ///     （日调取后台统计结果效果，此处是为了方便自己查看统计是否合理，统计同日ip有几条记录，除以所有客服的会话数即可/
        /// </summary>
        [Field(Name = "独立访客数", Order = 23)]
        public int TotalGuestCount { get; set; }

        /// <summary>
        ///     （同日自动分派对话，时长/次数/占比，每一次第一次从用户询问到客服回答的秒数）
        /// </summary>
        [Field(Name = "响应时间", Order = 24)]
        public double TotalResponseTime { get; set; }

        /// <summary>
        ///     响应次数
        /// </summary>
        [Field(Name = "响应次数", Order = 25)]
        public long TotalResponseCount { get; set; }

        /// <summary>
        ///     发送消息数量
        /// </summary>
        [Field(Name = "发送消息数量", Order = 26)]
        public int SendMessageCount { get; set; }

        /// <summary>
        ///     接收消息数量
        /// </summary>
        [Field(Name = "接收消息数量", Order = 27)]
        public int ReceiveMessageCount { get; set; }

        /// <summary>
        ///     平均首次响应时长(以秒为单位 )
        /// </summary>
        [Field(Name = "平均首次响应时长", Order = 28)]
        public double FirstResponseTime { get; set; }

        /// <summary>
        ///     首次响应次数
        /// </summary>
        [Field(Name = "首次响应次数", Order = 29)]
        public int FirstResponseCount { get; set; }

        #endregion
    }
}
