/*
 * Models a guest as a TableTemplate row with 35 Field-attributed properties, ordered 1 to 35 and
 * named from GuestInFoContstant. Both ID and AppID carry PrimaryKey, so a guest is identified by
 * the pair rather than by ID alone. The constructor gives most strings empty values, counters
 * zero, the four time fields the construction moment and Subscribe NoSubscribe. ClientID and
 * Address are not assigned and stay null, and Status keeps the bool default of false. The counters
 * are plain ints that nothing in the class keeps in step with one another.
 */
#region

using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

#endregion

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    ///     访客
    /// </summary>
    [DbTableSet(12)]
    public class GuestInFo : TableTemplate
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        public GuestInFo()
        {
            // ID and AppID form the key together, so two guests may share an ID under different
            // AppIDs; both start empty.
            ID = string.Empty;
            AppID = string.Empty;
            // GuestType starts at GuestTypeOption.Default until the caller records the guest's
            // actual type.
            GuestType = GuestTypeOption.Default;
            Name = string.Empty;
            Remark = string.Empty;
            Phone = string.Empty;
            // TagID is declared with FiledLength(200), the same as RecentContactInfo.TagID, and
            // starts empty.
            TagID = string.Empty;
            // UserID and UserName start empty, so a new guest has no linked user until one is set.
            UserID = string.Empty;
            UserName = string.Empty;
            // FirstTime, LastTime, LastReceiveTime and LastSendTime each read DateTime.Now
            // separately. A new guest therefore appears first contacted, last contacted, last
            // received from and last sent to at construction, all within a few ticks of each
            // other.
            FirstTime = DateTime.Now;
            LastTime = DateTime.Now;
            // HeadImgUrl is declared with FiledLength(500), as on RecentContactInfo, longer than
            // TagID's 200.
            HeadImgUrl = string.Empty;
            LastSessionID = string.Empty;
            // SessionTotal and ComeTotal both start at 0 and are separate properties; nothing in
            // this class links one to the other.
            SessionTotal = 0;
            // WeiXinCode and QQ are free-form strings starting empty, with no length attribute.
            WeiXinCode = string.Empty;
            QQ = string.Empty;
            // Subscribe starts at GuestSubscribeTypeOption.NoSubscribe, so a new guest counts as
            // not subscribed until another value is stored.
            Subscribe = GuestSubscribeTypeOption.NoSubscribe;
            Sex = string.Empty;
            // Age is an int starting at 0, while Sex is a string starting empty rather than an
            // enum.
            Age = 0;
            // TagQuotientTotal starts at 0. GuestTagInFo has an int Quotient per tag, but nothing
            // in this class sums those values into this total.
            TagQuotientTotal = 0;
            // SourceKey and SourceRemark start empty, so a guest with no known source carries
            // empty strings rather than null.
            SourceKey = string.Empty;
            SourceRemark = string.Empty;
            LastReceiveTime = DateTime.Now;
            // ComeTotal, SuccessReceptionTotal, InviteTotal and SuccessInviteTotal all start at 0.
            // The class holds no rule between a success count and its total, so any such relation
            // is kept by the code that updates them.
            ComeTotal = 0;
            SuccessReceptionTotal = 0;
            InviteTotal = 0;
            SuccessInviteTotal = 0;
            // ReceiveMessageTotal counts messages from the guest and SendMessageTotal counts
            // replies to the guest; both start at 0 and are updated independently of the four
            // session counters.
            ReceiveMessageTotal = 0;
            SendMessageTotal = 0;
            // TeamUserIDList is one string, not a collection, that holds the IDs of the
            // collaborating users. Its separator format is not defined here.
            TeamUserIDList = string.Empty;
            // GuestStatus is a plain int starting at 0, separate from the bool Status, which the
            // constructor leaves at false.
            GuestStatus = 0;
            // LastSendTime is set to the construction moment like the other three time fields.
            LastSendTime = DateTime.Now;
        }

        #region Public Members

        /// <summary>
        ///     ID
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_ID, Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        ///     应用ID
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_AppID, Order = 2)]
        [PrimaryKey]
        public string AppID { get; set; }

        /// <summary>
        ///     访客类型
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_GuestType, Order = 3)]
        public GuestTypeOption GuestType { get; set; }

        /// <summary>
        ///     客户名称
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_Name, Order = 4)]
        public string Name { get; set; }

        /// <summary>
        ///     备注
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_Remark, Order = 5)]
        public string Remark { get; set; }

        /// <summary>
        ///     电话
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_Phone, Order = 6)]
        public string Phone { get; set; }

        /// <summary>
        ///     标签
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_TagID, Order = 7)]
        [FiledLength(200)]
        public string TagID { get; set; }

        /// <summary>
        ///     用户ID
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_UserID, Order = 8)]
        public string UserID { get; set; }

        /// <summary>
        ///     用户昵称
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_UserName, Order = 9)]
        public string UserName { get; set; }

        /// <summary>
        ///     首次联系时间
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_FirstTime, Order = 10)]
        public DateTime FirstTime { get; set; }

        /// <summary>
        ///     最后联系时间
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_LastTime, Order = 11)]
        public DateTime LastTime { get; set; }

        /// <summary>
        ///     客户ID
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_ClientID, Order = 12)]
        public string ClientID { get; set; }

        /// <summary>
        ///     地理位置
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_Address, Order = 13)]
        public string Address { get; set; }

        /// <summary>
        ///     状态
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_Status, Order = 14)]
        public bool Status { get; set; }

        /// <summary>
        ///     头像
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_HeadImgUrl, Order = 15)]
        [FiledLength(500)]
        public string HeadImgUrl { get; set; }

        /// <summary>
        ///     最后一次会话ID
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_LastSessionID, Order = 16)]
        public string LastSessionID { get; set; }

        /// <summary>
        ///     来访次数
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_SessionTotal, Order = 17)]
        public int SessionTotal { get; set; }

        /// <summary>
        ///     微信号
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_WeiXinCode, Order = 18)]
        public string WeiXinCode { get; set; }

        /// <summary>
        ///     QQ
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_QQ, Order = 19)]
        public string QQ { get; set; }

        /// <summary>
        ///     关注
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_Subscribe, Order = 20)]
        public GuestSubscribeTypeOption Subscribe { get; set; }

        /// <summary>
        ///     性别
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_Sex, Order = 21)]
        public string Sex { get; set; }

        /// <summary>
        ///     年龄
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_Age, Order = 22)]
        public int Age { get; set; }

        /// <summary>
        ///     标签系数总和
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_TagQuotientTotal, Order = 23)]
        public int TagQuotientTotal { get; set; }

        /// <summary>
        ///     来源Key
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_SourceKey, Order = 24)]
        public string SourceKey { get; set; }

        /// <summary>
        ///     来源备注
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_SourceRemark, Order = 25)]
        public string SourceRemark { get; set; }

        /// <summary>
        ///     最后接收消息时间
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_LastReceiveTime, Order = 26)]
        public DateTime LastReceiveTime { get; set; }

        /// <summary>
        ///     客户来访次数(会话数)
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_ComeTotal, Order = 27)]
        public int ComeTotal { get; set; }

        /// <summary>
        ///     有效接待数(会话数)
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_SuccessReceptionTotal, Order = 28)]
        public int SuccessReceptionTotal { get; set; }

        /// <summary>
        ///     邀请客户数(会话数)
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_InviteTotal, Order = 29)]
        public int InviteTotal { get; set; }

        /// <summary>
        ///     有效邀请数(会话数)
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_SuccessInviteTotal, Order = 30)]
        public int SuccessInviteTotal { get; set; }

        /// <summary>
        ///     客户消息总数
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_ReceiveMessageTotal, Order = 31)]
        public int ReceiveMessageTotal { get; set; }

        /// <summary>
        ///     客服回复总数
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_SendMessageTotal, Order = 32)]
        public int SendMessageTotal { get; set; }

        /// <summary>
        ///     协作客服列表(客服ID集合)
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_TeamUserIDList, Order = 33)]
        public string TeamUserIDList { get; set; }

        /// <summary>
        ///     客户状态
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_GuestStatus, Order = 34)]
        public int GuestStatus { get; set; }

        /// <summary>
        ///     最后发送消息时间
        /// </summary>
        [Field(Name = GuestInFoContstant.VALUE_LastSendTime, Order = 35)]
        public DateTime LastSendTime { get; set; }

        #endregion
    }

    /// <summary>
    ///     GuestInFoContstant
    /// </summary>
    public class GuestInFoContstant
    {
        #region Constant Members

        #region Values

        /// <summary>
        ///     ID
        /// </summary>
        public const string VALUE_ID = "ID";

        /// <summary>
        ///     应用ID
        /// </summary>
        public const string VALUE_AppID = "应用ID";

        /// <summary>
        ///     访客类型
        /// </summary>
        public const string VALUE_GuestType = "访客类型";

        /// <summary>
        ///     访客名称
        /// </summary>
        public const string VALUE_Name = "访客名称";

        /// <summary>
        ///     备注
        /// </summary>
        public const string VALUE_Remark = "备注";

        /// <summary>
        ///     电话
        /// </summary>
        public const string VALUE_Phone = "电话";

        /// <summary>
        ///     标签
        /// </summary>
        public const string VALUE_TagID = "标签";

        /// <summary>
        ///     用户ID
        /// </summary>
        public const string VALUE_UserID = "用户ID";

        /// <summary>
        ///     用户名称
        /// </summary>
        public const string VALUE_UserName = "用户名称";

        /// <summary>
        ///     首次联系时间
        /// </summary>
        public const string VALUE_FirstTime = "首次来访时间";

        /// <summary>
        ///     最后来访时间
        /// </summary>
        public const string VALUE_LastTime = "最后来访时间";

        /// <summary>
        ///     客户ID
        /// </summary>
        public const string VALUE_ClientID = "客户ID";

        /// <summary>
        ///     地理位置
        /// </summary>
        public const string VALUE_Address = "地理位置";

        /// <summary>
        ///     状态
        /// </summary>
        public const string VALUE_Status = "状态";

        /// <summary>
        ///     头像
        /// </summary>
        public const string VALUE_HeadImgUrl = "头像";

        /// <summary>
        ///     最后一次会话ID
        /// </summary>
        public const string VALUE_LastSessionID = "最后一次会话ID";

        /// <summary>
        ///     来访次数
        /// </summary>
        public const string VALUE_SessionTotal = "来访次数";

        /// <summary>
        ///     微信号
        /// </summary>
        public const string VALUE_WeiXinCode = "微信号";

        /// <summary>
        ///     QQ号
        /// </summary>
        public const string VALUE_QQ = "QQ";

        /// <summary>
        ///     关注
        /// </summary>
        public const string VALUE_Subscribe = "关注";

        /// <summary>
        ///     性别
        /// </summary>
        public const string VALUE_Sex = "性别";

        /// <summary>
        ///     年龄
        /// </summary>
        public const string VALUE_Age = "年龄";

        /// <summary>
        ///     标签系数总和
        /// </summary>
        public const string VALUE_TagQuotientTotal = "标签系数总和";

        /// <summary>
        ///     来源Key
        /// </summary>
        public const string VALUE_SourceKey = "来源Key";

        /// <summary>
        ///     来源备注
        /// </summary>
        public const string VALUE_SourceRemark = "来源备注";

        /// <summary>
        ///     最后接收客户消息时间
        /// </summary>
        public const string VALUE_LastReceiveTime = "最后接收消息时间";

        /// <summary>
        ///     客户来访次数(会话数)
        /// </summary>
        public const string VALUE_ComeTotal = "来访次数";

        /// <summary>
        ///     有效接待数(会话数)
        /// </summary>
        public const string VALUE_SuccessReceptionTotal = "有效接待";

        /// <summary>
        ///     邀请客户数(会话数)
        /// </summary>
        public const string VALUE_InviteTotal = "邀请次数";

        /// <summary>
        ///     有效邀请数(会话数)
        /// </summary>
        public const string VALUE_SuccessInviteTotal = "有效邀请";

        /// <summary>
        ///     客户消息总数
        /// </summary>
        public const string VALUE_ReceiveMessageTotal = "接收消息总数";

        /// <summary>
        ///     客服回复总数
        /// </summary>
        public const string VALUE_SendMessageTotal = "发送消息总数";

        /// <summary>
        ///     协作客服列表(客服ID集合)
        /// </summary>
        public const string VALUE_TeamUserIDList = "协作列表";

        /// <summary>
        ///     客户状态
        /// </summary>
        public const string VALUE_GuestStatus = "访客状态";

        /// <summary>
        ///     最后发送消息时间
        /// </summary>
        public const string VALUE_LastSendTime = "最后发送消息时间";

        #endregion

        #endregion
    }
}
