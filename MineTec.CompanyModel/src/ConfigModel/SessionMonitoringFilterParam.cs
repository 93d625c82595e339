/*
 * Carries the criteria for listing monitored sessions: session type and status, account and agent
 * lists, visitor location, message and visit count ranges, message type, and sort order. It has
 * Field attributes but, unlike the table classes beside it, no TableTemplate base or key, so it
 * acts as a parameter object rather than a stored row. The constructor sets each criterion to a
 * neutral start. The code that applies the filter decides how those starting values are read.
 */
using WeldeRio.Utility;

namespace MineTec.CompanyModel.ConfigModel
{
    /// <summary>
    ///     会话监控对话 过滤信息
    /// </summary>
    public class SessionMonitoringFilterParam
    {
        /// <summary>
        /// Sets each criterion to a neutral start, so a filter that is created and passed on
        /// untouched has every field defined.
        /// </summary>
        public SessionMonitoringFilterParam()
        {
            // Both enums start at their Default member, which a caller keeps unless it narrows the
            // filter by type or status.
            SessionType = SessionModel.SessionTypeOption.Default;
            SessionStatus = SessionModel.SessionStatusOption.Default;
            // AppIDList and UserIDList are single strings, not collections. A list of several IDs
            // has to be packed into one string in whatever format the consumer expects.
            AppIDList = string.Empty;
            UserIDList = string.Empty;
            Location = string.Empty;
            // The six range bounds start at -1 rather than 0, so a bound left untouched stays
            // distinct from an explicit lower bound of zero. For example, MinReceiveMessageCount
            // of 0 and -1 are different settings.
            MinReceiveMessageCount = -1;
            MaxReceiveMessageCount = -1;
            MinSendMessageCount = -1;
            MaxSendMessageCount = -1;
            MinSessionCount = -1;
            MaxSessionCount = -1;
            SessionTypeID = string.Empty;
            IsPhone = false;
            MsgType = string.Empty;
            // An empty sort field leaves the ordering to the consumer. ASC only matters once a
            // field name is given.
            OrderByFieldName = string.Empty;
            // False here means the default direction is descending whenever OrderByFieldName is
            // set.
            ASC = false;
            // The response thresholds start at 0, not -1 like the count ranges, so a consumer
            // cannot tell an untouched threshold from one set to zero.
            ResponseMessageCount = 0;
            ResponseTime = 0;
            // False keeps broadcast subscribers and all other visitors in the result.
            SubscribeBroadcast = false;
        }

        #region 属性

        /// <summary>
        ///     会话类型
        /// </summary>
        [Field(Name = "会话类型", Order = 1)]
        public SessionModel.SessionTypeOption SessionType { get; set; }

        /// <summary>
        ///     会话状态
        /// </summary>
        [Field(Name = "会话状态", Order = 2)]
        public SessionModel.SessionStatusOption SessionStatus { get; set; }

        /// <summary>
        ///     公众号列表ID
        /// </summary>
        [Field(Name = "公众号列表ID", Order = 3)]
        public string AppIDList { get; set; }

        /// <summary>
        ///     参与接待客服列表ID
        /// </summary>
        [Field(Name = "参与接待客服列表ID", Order = 4)]
        public string UserIDList { get; set; }

        /// <summary>
        ///     访客位置
        /// </summary>
        [Field(Name = "访客位置", Order = 5)]
        public string Location { get; set; }

        /// <summary>
        ///     最小访客消息数
        /// </summary>
        [Field(Name = "最小访客消息数", Order = 6)]
        public int MinReceiveMessageCount { get; set; }

        /// <summary>
        ///     最大访客消息数
        /// </summary>
        [Field(Name = "最大访客消息数", Order = 7)]
        public int MaxReceiveMessageCount { get; set; }

        /// <summary>
        ///     最小发送消息数
        /// </summary>
        [Field(Name = "最小发送消息数", Order = 8)]
        public int MinSendMessageCount { get; set; }

        /// <summary>
        ///     最大发送消息数
        /// </summary>
        [Field(Name = "最大发送消息数", Order = 9)]
        public int MaxSendMessageCount { get; set; }

        /// <summary>
        ///     最小来访次数
        /// </summary>
        [Field(Name = "最小来访次数", Order = 10)]
        public int MinSessionCount { get; set; }

        /// <summary>
        ///     最大来访次数
        /// </summary>
        [Field(Name = "最大来访次数", Order = 11)]
        public int MaxSessionCount { get; set; }

        /// <summary>
        ///     对话类型
        /// </summary>
        [Field(Name = "对话类型ID", Order = 12)]
        public string SessionTypeID { get; set; }

        /// <summary>
        ///     是否留电话
        /// </summary>
        [Field(Name = "是否留电话", Order = 13)]
        public bool IsPhone { get; set; }

        /// <summary>
        ///     消息类型（消息名称）
        /// </summary>
        [Field(Name = "消息类型", Order = 14)]
        public string MsgType { get; set; }

        /// <summary>
        ///     排序字段
        /// </summary>
        [Field(Name = "排序字段", Order = 15)]
        public string OrderByFieldName { get; set; }

        /// <summary>
        ///     升序
        /// </summary>
        [Field(Name = "升序", Order = 16)]
        public bool ASC { get; set; }

        /// <summary>
        ///     最小回复消息数
        /// </summary>
        [Field(Name = "最小回复消息数", Order = 17)]
        public int ResponseMessageCount { get; set; }

        /// <summary>
        ///     最小回复时间
        /// </summary>
        [Field(Name = "最小回复时间", Order = 19)]
        public int ResponseTime { get; set; }

        /// <summary>
        ///     只显示收听广播的访客
        /// </summary>
        [Field(Name = "收听广播", Order = 20)]
        public bool SubscribeBroadcast { get; set; }

        #endregion
    }
}
