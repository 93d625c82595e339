/*
 * Carries the criteria for querying WeiXin history: which result set to return, account, guest and
 * search text, a time range, user and account lists, guest attributes, minimum and maximum message
 * and visit counts, message and session types, paging and sort, QR code and tag. Each property
 * carries a FieldAttribute with a display name and an order number. The constructor gives every
 * string a non-null start value and sets each min/max count and SessionCloseType to -1.
 */
using System;
using WeldeRio.Utility;

namespace MineTec.ReportModel.FilterParam
{
    /// <summary>
    /// 微信历史信息筛选条件
    /// </summary>
    public class WeiXinHistoryFilterParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public WeiXinHistoryFilterParam()
        {
            // ViewType starts at SessionView (2), not at AppView, the zero member of
            // WeiXinHistoryViewTypeOption. An instance that never sets ViewType therefore holds
            // SessionView.
            ViewType = WeiXinHistoryViewTypeOption.SessionView;
            AppID = string.Empty;
            ClientID = string.Empty;
            SearchStr = string.Empty;
            IsPhone = false;
            // Both bounds start at DateTime.MinValue, so an unset bound can be told apart from any
            // real time.
            StartTime = DateTime.MinValue;
            EndTime = DateTime.MinValue;
            // DoingUserIDList through AppIDGroupDic are typed as string, not as collections, and
            // each starts empty.
            DoingUserIDList = string.Empty;
            OwnerUserIDList = string.Empty;
            AppIDList = string.Empty;
            AppIDSourceDic = string.Empty;
            AppIDGroupDic = string.Empty;
            ClientName = string.Empty;
            Sex = string.Empty;
            Location = string.Empty;
            // Each min/max pair starts at -1 on both ends, so an untouched bound differs from one
            // a caller set to 0.
            MinReceiveMessageCount = -1;
            MaxReceiveMessageCount = -1;
            MinSendMessageCount = -1;
            MaxSendMessageCount = -1;
            MinSessionCount = -1;
            MaxSessionCount = -1;
            MsgType = string.Empty;
            SessionSource = string.Empty;
            // PageIndex starts at 0 here, while GuestFileterParam starts its PageIndex at 1. Both
            // classes use a PageSize of 30.
            PageIndex = 0;
            PageSize = 30;
            // Sorting is split into a field name (empty) and an ASC flag. GuestFileterParam
            // instead keeps a combined sort text plus a Desc flag.
            OrderByFieldName = string.Empty;
            // ASC = false is the mirror of GuestFileterParam's Desc = true: both leave the order
            // not ascending.
            ASC = false;
            // FilterTime starts at All (0).
            FilterTime = FilterTimeOption.All;
            SessionTypeID = string.Empty;
            // QrcodeID starts as the literal text ALL, like GuestFileterParam's QrcodeID.
            QrcodeID = "ALL";
            QrcodeTitle = string.Empty;
            // SessionCloseType starts at -1, below the non-negative range. First and SessionType
            // start at 0, and per its summary SessionType 0 means all sessions.
            SessionCloseType = -1;
            First = 0;
            TagID = string.Empty;
            SessionType = 0;
            ShareSession = false;
        }

        /// <summary>
        /// 要查询的结果集的类型
        /// </summary>
        [FieldAttribute(Name = "要查询的结果集的类型", Order = 1)]
        public WeiXinHistoryViewTypeOption ViewType { get; set; }

        /// <summary>
        /// 公众号ID
        /// </summary>
        [FieldAttribute(Name = "公众号ID", Order = 2)]
        public string AppID { get; set; }

        /// <summary>
        /// 访客ID
        /// </summary>
        [FieldAttribute(Name = "访客ID", Order = 3)]
        public string ClientID { get; set; }

        /// <summary>
        /// 模糊搜索字符串
        /// </summary>
        [FieldAttribute(Name = "模糊搜索字符串", Order = 4)]
        public string SearchStr { get; set; }

        /// <summary>
        /// 是否留电话号码
        /// </summary>
        [FieldAttribute(Name = "是否留电话", Order = 5)]
        public bool IsPhone { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [FieldAttribute(Name = "开始时间", Order = 6)]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [FieldAttribute(Name = "结束时间", Order = 7)]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 参与接待客服列表ID
        /// </summary>
        [FieldAttribute(Name = "参与接待客服列表ID", Order = 8)]
        public string DoingUserIDList { get; set; }

        /// <summary>
        /// 会话所属的客服列表ID
        /// </summary>
        [FieldAttribute(Name = "会话所属的客服列表ID", Order = 9)]
        public string OwnerUserIDList { get; set; }

        /// <summary>
        /// 公众号列表ID
        /// </summary>
        [FieldAttribute(Name = "公众号列表ID", Order = 10)]
        public string AppIDList { get; set; }

        /// <summary>
        /// 来源列表
        /// </summary>
        [FieldAttribute(Name = "来源列表", Order = 11)]
        public string AppIDSourceDic { get; set; }

        /// <summary>
        /// 粉丝分组
        /// </summary>
        [FieldAttribute(Name = "粉丝分组", Order = 12)]
        public string AppIDGroupDic { get; set; }

        /// <summary>
        /// 访客名称
        /// </summary>
        [FieldAttribute(Name = "访客名称", Order = 13)]
        public string ClientName { get; set; }

        /// <summary>
        /// 访客性别
        /// </summary>
        [FieldAttribute(Name = "访客性别", Order = 14)]
        public string Sex { get; set; }

        /// <summary>
        /// 地理位置
        /// </summary>
        [FieldAttribute(Name = "访客位置", Order = 15)]
        public string Location { get; set; }

        /// <summary>
        /// 最小深度(访客发给客服的消息数量)
        /// </summary>
        [FieldAttribute(Name = "最小访客消息数", Order = 16)]
        public int MinReceiveMessageCount { get; set; }

        /// <summary>
        /// 最大深度(访客发给客服的消息数量)
        /// </summary>
        [FieldAttribute(Name = "最大访客消息数", Order = 17)]
        public int MaxReceiveMessageCount { get; set; }

        /// <summary>
        /// 最小深度(客服发给访客的消息数量)
        /// </summary>
        [FieldAttribute(Name = "最小发送消息数", Order = 18)]
        public int MinSendMessageCount { get; set; }

        /// <summary>
        /// 最大深度(客服发给访客的消息数量)
        /// </summary>
        [FieldAttribute(Name = "最大发送消息数", Order = 19)]
        public int MaxSendMessageCount { get; set; }

        /// <summary>
        /// 最小访问次数
        /// </summary>
        [FieldAttribute(Name = "最小来访次数", Order = 20)]
        public int MinSessionCount { get; set; }

        /// <summary>
        /// 最大访问次数
        /// </summary>
        [FieldAttribute(Name = "最大来访次数", Order = 21)]
        public int MaxSessionCount { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [FieldAttribute(Name = "消息类型", Order = 22)]
        public string MsgType { get; set; }

        /// <summary>
        /// 会话来源
        /// </summary>
        [FieldAttribute(Name = "会话来源", Order = 23)]
        public string SessionSource { get; set; }

        /// <summary>
        /// 当前页号
        /// </summary>
        [FieldAttribute(Name = "当前页号", Order = 24)]
        public int PageIndex { get; set; }

        /// <summary>
        /// 页大小
        /// </summary>
        [FieldAttribute(Name = "页大小", Order = 25)]
        public int PageSize { get; set; }

        /// <summary>
        /// 排序字段
        /// </summary>
        [FieldAttribute(Name = "排序字段", Order = 26)]
        public string OrderByFieldName { get; set; }

        /// <summary>
        /// 升序
        /// </summary>
        [FieldAttribute(Name = "升序", Order = 27)]
        public bool ASC { get; set; }

        /// <summary>
        /// 时间选项
        /// </summary>
        [FieldAttribute(Name = "时间选项", Order = 28)]
        public FilterTimeOption FilterTime { get; set; }

        /// <summary>
        /// 会话类型ID
        /// </summary>
        [FieldAttribute(Name = "对话类型ID", Order = 29)]
        public string SessionTypeID { get; set; }

        /// <summary>
        /// 二维码ID
        /// </summary>
        [FieldAttribute(Name = "二维码ID", Order = 30)]
        public string QrcodeID { get; set; }

        /// <summary>
        /// 二维码名称
        /// </summary>
        [FieldAttribute(Name = "二维码名称", Order = 31)]
        public string QrcodeTitle { get; set; }

        /// <summary>
        /// 会话关闭方式
        /// </summary>
        [FieldAttribute(Name = "对话关闭方式", Order = 32)]
        public int SessionCloseType { get; set; }

        /// <summary>
        /// 首次访问
        /// </summary>
        [FieldAttribute(Name = "首次访问", Order = 33)]
        public int First { get; set; }

        /// <summary>
        /// 会话标签
        /// </summary>
        [FieldAttribute(Name = "会话标签", Order = 34)]
        public string TagID { get; set; }

        /// <summary>
        /// 会话类型0全部会话，1自己的会话，2别人的会话
        /// </summary>
        [FieldAttribute(Name = "会话类型", Order = 35)]
        public int SessionType { get; set; }

        /// <summary>
        /// 公共会话
        /// </summary>
        [FieldAttribute(Name = "公共会话", Order = 36)]
        public bool ShareSession { get; set; }
    }
}
