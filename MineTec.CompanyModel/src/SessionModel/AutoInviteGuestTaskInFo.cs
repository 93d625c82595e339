/*
 * Describes one follow-up task in which a customer-service user sends a message to a guest. It is
 * a TableTemplate row paired with a class of string constants that supply each property's field
 * name. Every property carries a Field attribute whose Name comes from
 * AutoInviteGuestTaskInFoContstant and whose Order runs from 1 to 18 in declaration order, and
 * only ID is marked as primary key. The constructor gives every string an empty value and sets the
 * enums, flags and times, so no property of a new task is null before the caller fills in IDs,
 * names and content.
 */
#region

using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

#endregion

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    ///     回访任务信息
    /// </summary>
    [DbTableSet(2)]
    public class AutoInviteGuestTaskInFo : TableTemplate
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        public AutoInviteGuestTaskInFo()
        {
            // ID is the only PrimaryKey property, and every new instance starts with the same
            // value, string.Empty, so callers have to assign a distinct ID before two tasks can be
            // told apart by key.
            ID = string.Empty;
            AppID = string.Empty;
            // GuestType starts at GuestTypeOption.Default. RecentContactInfo starts the same
            // property at WeiXin instead, so copying between the two types should set it
            // explicitly.
            GuestType = GuestTypeOption.Default;
            GuestID = string.Empty;
            GuestName = string.Empty;
            UserID = string.Empty;
            UserName = string.Empty;
            // CallTime and CreateTime each read DateTime.Now separately, so both are local clock
            // times and can differ by a few ticks on a fresh object.
            CallTime = DateTime.Now;
            Remark = string.Empty;
            // MsgType starts at CompanyMsgTypeOption.Text, so a task whose caller sets only
            // Content is a text message.
            MsgType = CompanyMsgTypeOption.Text;
            Content = string.Empty;
            // Status starts at AutoInviteGuestStatusOption.Wait, while Result and SessionID start
            // empty, so a new task carries no outcome and no session link.
            Status = AutoInviteGuestStatusOption.Wait;
            Result = string.Empty;
            SessionID = string.Empty;
            CreateUserID = string.Empty;
            CreateTime = DateTime.Now;
            // CoerceInvite and ShowUserNickName both start false. InviteGuestMessage has the same
            // pair of flags, and SendBroadcastMessageParam has ShowUserNickName, all with the same
            // false default.
            CoerceInvite = false;
            ShowUserNickName = false;
        }

        #region Public Members

        /// <summary>
        ///     ID
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_ID, Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        ///     应用ID
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_AppID, Order = 2)]
        public string AppID { get; set; }

        /// <summary>
        ///     访客类型
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_GuestType, Order = 3)]
        public GuestTypeOption GuestType { get; set; }

        /// <summary>
        ///     访客ID
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_GuestID, Order = 4)]
        public string GuestID { get; set; }

        /// <summary>
        ///     访客名称
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_GuestName, Order = 5)]
        public string GuestName { get; set; }

        /// <summary>
        ///     客服ID
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_UserID, Order = 6)]
        public string UserID { get; set; }

        /// <summary>
        ///     客服名称
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_UserName, Order = 7)]
        public string UserName { get; set; }

        /// <summary>
        ///     呼叫时间
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_CallTime, Order = 8)]
        public DateTime CallTime { get; set; }

        /// <summary>
        ///     回访备注
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_Remark, Order = 9)]
        public string Remark { get; set; }

        /// <summary>
        ///     消息类型
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_MsgType, Order = 10)]
        public CompanyMsgTypeOption MsgType { get; set; }

        /// <summary>
        ///     发送内容(客服发送给客户的回访语)
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_Content, Order = 11)]
        public string Content { get; set; }

        /// <summary>
        ///     呼叫状态
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_Status, Order = 12)]
        public AutoInviteGuestStatusOption Status { get; set; }

        /// <summary>
        ///     接待结果
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_Result, Order = 13)]
        public string Result { get; set; }

        /// <summary>
        ///     会话ID
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_SessionID, Order = 14)]
        public string SessionID { get; set; }

        /// <summary>
        ///     建立人
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_CreateUserID, Order = 15)]
        public string CreateUserID { get; set; }

        /// <summary>
        ///     建立时间(任务创建时间)
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_CreateTime, Order = 16)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        ///     是否强制邀请
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_CoerceInvite, Order = 17)]
        public bool CoerceInvite { get; set; }

        /// <summary>
        ///     对外显示客服的名称
        /// </summary>
        [Field(Name = AutoInviteGuestTaskInFoContstant.VALUE_ShowUserNickName, Order = 18)]
        public bool ShowUserNickName { get; set; }

        #endregion
    }

    /// <summary>
    /// Holds the Name strings used by the Field attributes on AutoInviteGuestTaskInFo, one const
    /// per property. Because these are C# consts, other assemblies that read them get the value
    /// inlined at compile time and keep the old text until they are rebuilt.
    /// </summary>
    public class AutoInviteGuestTaskInFoContstant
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
        ///     访客ID
        /// </summary>
        public const string VALUE_GuestID = "访客ID";

        /// <summary>
        ///     访客名称
        /// </summary>
        public const string VALUE_GuestName = "访客名称";

        /// <summary>
        ///     客服ID
        /// </summary>
        public const string VALUE_UserID = "客服ID";

        /// <summary>
        ///     客服名称
        /// </summary>
        public const string VALUE_UserName = "客服名称";

        /// <summary>
        ///     呼叫时间
        /// </summary>
        public const string VALUE_CallTime = "呼叫时间";

        /// <summary>
        ///     客服回访备注
        /// </summary>
        public const string VALUE_Remark = "回访备注";

        /// <summary>
        ///     消息类型
        /// </summary>
        public const string VALUE_MsgType = "消息类型";

        /// <summary>
        ///     发送内容(客服发送给客户的回访语)
        /// </summary>
        public const string VALUE_Content = "发送内容";

        /// <summary>
        ///     呼叫状态
        /// </summary>
        public const string VALUE_Status = "呼叫状态";

        /// <summary>
        ///     接待结果
        /// </summary>
        public const string VALUE_Result = "结果";

        /// <summary>
        ///     会话ID
        /// </summary>
        public const string VALUE_SessionID = "会话ID";

        /// <summary>
        ///     建立人
        /// </summary>
        public const string VALUE_CreateUserID = "建立人";

        /// <summary>
        ///     建立时间
        /// </summary>
        public const string VALUE_CreateTime = "建立时间";

        /// <summary>
        ///     强制邀请
        /// </summary>
        public const string VALUE_CoerceInvite = "强制邀请";

        /// <summary>
        ///     对外显示客服名称
        /// </summary>
        public const string VALUE_ShowUserNickName = "对外显示客服名称";

        #endregion

        #endregion
    }
}
