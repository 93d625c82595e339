/*
 * Carries an invitation for a guest: company, app and guest IDs, the invitation kind, invitation
 * text, a typed message, the inviting user, the user who will receive the guest, a forced flag,
 * the receiver's head image and a name-display flag. It is a plain class, not a TableTemplate,
 * with no key attributes. Its fifteen properties carry Field attributes ordered 1 to 15 and named
 * from InviteGuestMessageConstant. The constructor sets every string empty and both flags false.
 * InviteGuestResultMessage has its own ID and SessionID for the reply.
 */
#region

using WeldeRio.Utility;

#endregion

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    ///     InviteGuestMessage
    /// </summary>
    public class InviteGuestMessage
    {
        #region Constructors

        /// <summary>
        ///     Constructor
        /// </summary>
        public InviteGuestMessage()
        {
            // ID starts empty; nothing here generates one.
            ID = string.Empty;
            // CompanyID, AppID and GuestID start empty and together say which guest of which app
            // and company is invited.
            CompanyID = string.Empty;
            AppID = string.Empty;
            GuestID = string.Empty;
            // InviteType is a SessionSourceOption starting at UserOpenSession, so the invitation
            // kind is expressed as a session source.
            InviteType = SessionSourceOption.UserOpenSession;
            InviteContent = string.Empty;
            // MsgType starts at Text, so MessageContent is a text message unless another
            // CompanyMsgTypeOption is chosen.
            MsgType = CompanyMsgTypeOption.Text;
            MessageContent = string.Empty;
            InviteContent = string.Empty;
            MessageContent = string.Empty;
            // InviteUserID and InviteUserName describe the user sending the invitation, while
            // UserID and UserName describe the user who will receive the guest. The two pairs may
            // name different users.
            InviteUserID = string.Empty;
            InviteUserName = string.Empty;
            UserID = string.Empty;
            UserName = string.Empty;
            // CoerceInvite starts false, matching the default of the same flag on
            // AutoInviteGuestTaskInFo.
            CoerceInvite = false;
            // UserHeadUrl starts empty and has no length attribute, since this class is not a
            // table row.
            UserHeadUrl = string.Empty;
            // ShowUserNickName starts false, as on AutoInviteGuestTaskInFo and
            // SendBroadcastMessageParam.
            ShowUserNickName = false;
        }

        #endregion

        #region Public Members

        /// <summary>
        ///     ID
        /// </summary>
        [Field(Name = InviteGuestMessageConstant.VALUE_ID, Order = 1)]
        public string ID { get; set; }

        /// <summary>
        ///     公司ID
        /// </summary>
        [Field(Name = InviteGuestMessageConstant.VALUE_CompanyID, Order = 2)]
        public string CompanyID { get; set; }

        /// <summary>
        ///     应用ID
        /// </summary>
        [Field(Name = InviteGuestMessageConstant.VALUE_AppID, Order = 3)]
        public string AppID { get; set; }

        /// <summary>
        ///     客户ID
        /// </summary>
        [Field(Name = InviteGuestMessageConstant.VALUE_GuestID, Order = 4)]
        public string GuestID { get; set; }

        /// <summary>
        ///     邀请类型
        /// </summary>
        [Field(Name = InviteGuestMessageConstant.VALUE_InviteType, Order = 5)]
        public SessionSourceOption InviteType { get; set; }

        /// <summary>
        ///     邀请信息
        /// </summary>
        [Field(Name = InviteGuestMessageConstant.VALUE_InviteContent, Order = 6)]
        public string InviteContent { get; set; }

        /// <summary>
        ///     消息类型
        /// </summary>
        [Field(Name = InviteGuestMessageConstant.VALUE_MsgType, Order = 7)]
        public CompanyMsgTypeOption MsgType { get; set; }

        /// <summary>
        ///     消息内容
        /// </summary>
        [Field(Name = InviteGuestMessageConstant.VALUE_MessageContent, Order = 8)]
        public string MessageContent { get; set; }

        /// <summary>
        ///     邀请人ID
        /// </summary>
        [Field(Name = InviteGuestMessageConstant.VALUE_InviteUserID, Order = 9)]
        public string InviteUserID { get; set; }

        /// <summary>
        ///     邀请人名称
        /// </summary>
        [Field(Name = InviteGuestMessageConstant.VALUE_InviteUserName, Order = 10)]
        public string InviteUserName { get; set; }


        /// <summary>
        ///     接待人ID
        /// </summary>
        [Field(Name = InviteGuestMessageConstant.VALUE_UserID, Order = 11)]
        public string UserID { get; set; }

        /// <summary>
        ///     接待人名称
        /// </summary>
        [Field(Name = InviteGuestMessageConstant.VALUE_UserName, Order = 12)]
        public string UserName { get; set; }


        /// <summary>
        ///     强制邀请
        /// </summary>
        [Field(Name = InviteGuestMessageConstant.VALUE_CoerceInvite, Order = 13)]
        public bool CoerceInvite { get; set; }

        /// <summary>
        ///     接待人头像
        /// </summary>
        [Field(Name = InviteGuestMessageConstant.VALUE_UserHeadUrl, Order = 14)]
        public string UserHeadUrl { get; set; }

        /// <summary>
        ///     对外显示接待客服名称
        /// </summary>
        [Field(Name = InviteGuestMessageConstant.VALUE_ShowUserNickName, Order = 15)]
        public bool ShowUserNickName { get; set; }

        #endregion
    }

    /// <summary>
    ///     InviteGuestMessageConstant
    /// </summary>
    public class InviteGuestMessageConstant
    {
        #region Constant Members

        /// <summary>
        ///     ID
        /// </summary>
        public const string VALUE_ID = "邀请ID";

        /// <summary>
        ///     公司ID
        /// </summary>
        public const string VALUE_CompanyID = "公司ID";


        /// <summary>
        ///     应用ID
        /// </summary>
        public const string VALUE_AppID = "应用ID";

        /// <summary>
        ///     访客ID
        /// </summary>
        public const string VALUE_GuestID = "访客ID";

        /// <summary>
        ///     邀请类型
        /// </summary>
        public const string VALUE_InviteType = "邀请类型";

        /// <summary>
        ///     邀请信息
        /// </summary>
        public const string VALUE_InviteContent = "邀请信息";

        /// <summary>
        ///     消息类型
        /// </summary>
        public const string VALUE_MsgType = "消息类型";

        /// <summary>
        ///     消息内容
        /// </summary>
        public const string VALUE_MessageContent = "消息内容";

        /// <summary>
        ///     邀请人ID
        /// </summary>
        public const string VALUE_InviteUserID = "邀请人";

        /// <summary>
        ///     邀请人名称
        /// </summary>
        public const string VALUE_InviteUserName = "邀请人";


        /// <summary>
        ///     接待人ID
        /// </summary>
        public const string VALUE_UserID = "接待人";

        /// <summary>
        ///     接待人名称
        /// </summary>
        public const string VALUE_UserName = "接待人";

        /// <summary>
        ///     强制邀请
        /// </summary>
        public const string VALUE_CoerceInvite = "强制邀请";

        /// <summary>
        ///     客服头像
        /// </summary>
        public const string VALUE_UserHeadUrl = "接待人头像";

        /// <summary>
        ///     对外显示客服头像
        /// </summary>
        public const string VALUE_ShowUserNickName = "对外显示客服头像";

        #endregion
    }
}
