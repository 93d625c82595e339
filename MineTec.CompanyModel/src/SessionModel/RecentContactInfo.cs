/*
 * Describes a guest as listed among recent contacts, with counts, last message, session state and
 * collaboration data, as a TableTemplate row of twenty Field-attributed properties.
 * RecentContactItem pairs a long TickTime with a GuestID. GuestID is the only primary key, so each
 * guest has one recent-contact row, unlike GuestInFo, whose key is ID plus AppID. AppID, UserID
 * and UserIDList are marked IsIndex. CacheCompanyRecentContactInfo holds a List of this type, and
 * two constant classes name the fields of the two types.
 */
#region

using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

#endregion

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    ///     最近联系人
    /// </summary>
    [DbTableSet(4)]
    public class RecentContactInfo : TableTemplate
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        public RecentContactInfo()
        {
            // GuestID is the single key and starts empty, so it has to be set before rows can be
            // told apart.
            GuestID = string.Empty;
            AppID = string.Empty;
            // GuestType starts at WeiXin here, whereas GuestInFo and AutoInviteGuestTaskInFo start
            // at GuestTypeOption.Default.
            GuestType = GuestTypeOption.WeiXin;
            // UserID holds the last receiving user, while UserIDList, a single string, holds every
            // user who took part. Both are indexed, and both start empty.
            UserID = string.Empty;
            UserIDList = string.Empty;
            Name = string.Empty;
            Remark = string.Empty;
            // TagID and HeadImgUrl carry FiledLength 200 and 500, the same limits as on GuestInFo.
            TagID = string.Empty;
            HeadImgUrl = string.Empty;
            // SessionID is the last session and starts empty, so a new contact points at no
            // session.
            SessionID = string.Empty;
            LastMessage = string.Empty;
            // ReceiveMessageCount, SendMessageCount and NotResponseMessageCount all start at 0;
            // the class does not derive any one from the others.
            ReceiveMessageCount = 0;
            SendMessageCount = 0;
            // SessionTotal starts at 0 and counts visits separately from GuestInFo's own
            // SessionTotal.
            SessionTotal = 0;
            // Status starts false and is independent of SessionStatus.
            Status = false;
            // LastTime is the construction moment until a real visit time is stored.
            LastTime = DateTime.Now;
            // SessionStatus starts at SessionStatusOption.Default until a session state is
            // recorded.
            SessionStatus = SessionStatusOption.Default;
            NotResponseMessageCount = 0;
            // TeamUserIDList is one string, not a list. TeamCreateTime reads DateTime.Now, so it
            // holds a time even while TeamUserIDList is still empty.
            TeamUserIDList = string.Empty;
            TeamCreateTime = DateTime.Now;
        }

        #region Public Members

        /// <summary>
        ///     访客ID
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_GuestID, Order = 1)]
        [PrimaryKey]
        public string GuestID { get; set; }

        /// <summary>
        ///     应用ID
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_AppID, Order = 2, IsIndex = true)]
        public string AppID { get; set; }

        /// <summary>
        ///     访客类型
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_GuestType, Order = 3)]
        public GuestTypeOption GuestType { get; set; }

        /// <summary>
        ///     最后接待客服ID
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_UserID, Order = 4, IsIndex = true)]
        public string UserID { get; set; }

        /// <summary>
        ///     参与接待客服ID
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_UserIDList, Order = 5, IsIndex = true)]
        public string UserIDList { get; set; }

        /// <summary>
        ///     昵称
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_Name, Order = 6)]
        public string Name { get; set; }

        /// <summary>
        ///     备注
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_Remark, Order = 7)]
        public string Remark { get; set; }

        /// <summary>
        ///     标签
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_TagID, Order = 8)]
        [FiledLength(200)]
        public string TagID { get; set; }

        /// <summary>
        ///     头像
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_HeadImgUrl, Order = 9)]
        [FiledLength(500)]
        public string HeadImgUrl { get; set; }

        /// <summary>
        ///     最后一次会话ID
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_SessionID, Order = 10)]
        public string SessionID { get; set; }

        /// <summary>
        ///     最后消息
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_LastMessage, Order = 11)]
        public string LastMessage { get; set; }

        /// <summary>
        ///     接收消息数量
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_ReceiveMessageCount, Order = 12)]
        public int ReceiveMessageCount { get; set; }

        /// <summary>
        ///     发送消息数量
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_SendMessageCount, Order = 13)]
        public int SendMessageCount { get; set; }


        /// <summary>
        ///     访问次数
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_SessionTotal, Order = 14)]
        public int SessionTotal { get; set; }

        /// <summary>
        ///     状态
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_Status, Order = 15)]
        public bool Status { get; set; }

        /// <summary>
        ///     最后来访时间
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_LastTime, Order = 16)]
        public DateTime LastTime { get; set; }

        /// <summary>
        ///     会话状态
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_SessionStatus, Order = 17)]
        public SessionStatusOption SessionStatus { get; set; }

        /// <summary>
        ///     未回复消息数量
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_NotResponseMessageCount, Order = 18)]
        public int NotResponseMessageCount { get; set; }


        /// <summary>
        ///     协作组
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_TeamUserIDList, Order = 19)]
        public string TeamUserIDList { get; set; }

        /// <summary>
        ///     协作建立时间
        /// </summary>
        [Field(Name = RecentContactInfoConstant.VALUE_TeamCreateTime, Order = 20)]
        public DateTime TeamCreateTime { get; set; }

        #endregion
    }

    /// <summary>
    /// Pairs a guest ID with a long TickTime. It is a plain class with no table or key attributes;
    /// CacheCompanyRecentContactInfo has a TickTime of the same type.
    /// </summary>
    public class RecentContactItem
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        public RecentContactItem()
        {
            // Both fields start at their empty values: TickTime at 0 and GuestID at string.Empty.
            TickTime = 0;
            GuestID = string.Empty;
        }

        #region Public Members

        /// <summary>
        ///     TickTime
        /// </summary>
        [Field(Name = RecentContactItemConstant.VALUE_TickTime, Order = 1)]
        public long TickTime { get; set; }

        /// <summary>
        ///     访客ID
        /// </summary>
        [Field(Name = RecentContactItemConstant.VALUE_GuestID, Order = 2)]
        public string GuestID { get; set; }

        #endregion
    }

    /// <summary>
    /// Twenty consts, one per Field-attributed property of RecentContactInfo.
    /// </summary>
    public class RecentContactInfoConstant
    {
        #region Constant Members

        #region Values

        /// <summary>
        ///     访客ID
        /// </summary>
        public const string VALUE_GuestID = "访客ID";

        /// <summary>
        ///     应用ID
        /// </summary>
        public const string VALUE_AppID = "AppID";

        /// <summary>
        ///     访客类型
        /// </summary>
        public const string VALUE_GuestType = "访客类型";

        /// <summary>
        ///     最后接待客服ID
        /// </summary>
        public const string VALUE_UserID = "最后接待客服ID";

        /// <summary>
        ///     参与接待客服ID
        /// </summary>
        public const string VALUE_UserIDList = "参与接待客服ID";

        /// <summary>
        ///     昵称
        /// </summary>
        public const string VALUE_Name = "访客名称";

        /// <summary>
        ///     备注
        /// </summary>
        public const string VALUE_Remark = "备注";

        /// <summary>
        ///     标签
        /// </summary>
        public const string VALUE_TagID = "标签";

        /// <summary>
        ///     头像
        /// </summary>
        public const string VALUE_HeadImgUrl = "头像";

        /// <summary>
        ///     最后一次会话ID
        /// </summary>
        public const string VALUE_SessionID = "最后一次会话ID";

        /// <summary>
        ///     最后消息
        /// </summary>
        public const string VALUE_LastMessage = "最后消息";

        /// <summary>
        ///     接收消息数量
        /// </summary>
        public const string VALUE_ReceiveMessageCount = "接收消息数量";

        /// <summary>
        ///     发送消息数量
        /// </summary>
        public const string VALUE_SendMessageCount = "发送消息数量";

        /// <summary>
        ///     访客来访次数(会话数)
        /// </summary>
        public const string VALUE_SessionTotal = "访问次数";

        /// <summary>
        ///     状态
        /// </summary>
        public const string VALUE_Status = "状态";

        /// <summary>
        ///     最后来访时间
        /// </summary>
        public const string VALUE_LastTime = "最后来访时间";

        /// <summary>
        ///     会话状态
        /// </summary>
        public const string VALUE_SessionStatus = "会话状态";

        /// <summary>
        ///     未回复消息数量
        /// </summary>
        public const string VALUE_NotResponseMessageCount = "未回复消息数量";

        /// <summary>
        ///     协作组
        /// </summary>
        public const string VALUE_TeamUserIDList = "协作组";

        /// <summary>
        ///     协作建立时间
        /// </summary>
        public const string VALUE_TeamCreateTime = "协作建立时间";

        #endregion

        #endregion
    }

    /// <summary>
    /// Two consts for RecentContactItem, kept apart from RecentContactInfoConstant even though both
    /// name a guest ID.
    /// </summary>
    public class RecentContactItemConstant
    {
        #region Constant Members

        #region Values

        /// <summary>
        ///     TickTime
        /// </summary>
        public const string VALUE_TickTime = "TickTime";

        /// <summary>
        ///     访客ID
        /// </summary>
        public const string VALUE_GuestID = "访客ID";

        #endregion

        #endregion
    }
}
