/*
 * Carries the parameters and result of sending a broadcast: broadcast, app and company IDs, a
 * Token, the message, the sender, target group, count, status and display settings. It is a plain
 * class with thirteen Field-attributed properties ordered 1 to 13 and named from
 * SendBroadcastMessageParamConstant. SendType, SendCount, SendStatus and StatusMsg share names
 * with properties on BroadcastMessageInFo, and the constructor gives them the same starting values
 * (All, 0, Wait). The exception is StatusMsg, which starts empty here but null there.
 */
#region

using WeldeRio.Utility;

#endregion

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// No property is marked as a key, and the class does not derive from TableTemplate.
    /// </summary>
    public class SendBroadcastMessageParam
    {
        #region Constructors

        /// <summary>
        ///     Constructor
        /// </summary>
        public SendBroadcastMessageParam()
        {
            // ID starts empty; BroadcastMessageInFo also has an ID as its primary key.
            ID = string.Empty;
            AppID = string.Empty;
            CompanyID = string.Empty;
            // Token is carried as a plain string starting empty; this class does nothing with it
            // beyond holding it.
            Token = string.Empty;
            // MessageContent starts empty and is a plain string, with no message-type field beside
            // it.
            MessageContent = string.Empty;
            // UserID and UserName describe the sender and start empty.
            UserID = string.Empty;
            UserName = string.Empty;
            // SendType starts at All, so a parameter object that is not changed targets every
            // guest.
            SendType = SendBroadcastTypeOption.All;
            // SendCount starts at 0; nothing in this class computes it from SendType.
            SendCount = 0;
            // SendStatus starts at Wait and StatusMsg starts empty, so a fresh object reports no
            // result yet.
            SendStatus = SendBroadcastStatusOption.Wait;
            StatusMsg = string.Empty;
            // UserHeadUrl and ShowUserNickName match the pair on InviteGuestMessage, starting
            // empty and false.
            UserHeadUrl = string.Empty;
            ShowUserNickName = false;
        }

        #endregion

        #region Public Members

        /// <summary>
        ///     广播ID
        /// </summary>
        [Field(Name = SendBroadcastMessageParamConstant.VALUE_ID, Order = 1)]
        public string ID { get; set; }

        /// <summary>
        ///     AppID
        /// </summary>
        [Field(Name = SendBroadcastMessageParamConstant.VALUE_AppID, Order = 2)]
        public string AppID { get; set; }

        /// <summary>
        ///     公司ID
        /// </summary>
        [Field(Name = SendBroadcastMessageParamConstant.VALUE_CompanyID, Order = 3)]
        public string CompanyID { get; set; }

        /// <summary>
        ///     Token
        /// </summary>
        [Field(Name = SendBroadcastMessageParamConstant.VALUE_Token, Order = 4)]
        public string Token { get; set; }

        /// <summary>
        ///     消息内容
        /// </summary>
        [Field(Name = SendBroadcastMessageParamConstant.VALUE_MessageContent, Order = 5)]
        public string MessageContent { get; set; }

        /// <summary>
        ///     发送人ID
        /// </summary>
        [Field(Name = SendBroadcastMessageParamConstant.VALUE_UserID, Order = 6)]
        public string UserID { get; set; }

        /// <summary>
        ///     发送人名称
        /// </summary>
        [Field(Name = SendBroadcastMessageParamConstant.VALUE_UserName, Order = 7)]
        public string UserName { get; set; }

        /// <summary>
        ///     发送人群
        /// </summary>
        [Field(Name = SendBroadcastMessageParamConstant.VALUE_SendType, Order = 8)]
        public SendBroadcastTypeOption SendType { get; set; }

        /// <summary>
        ///     发送数量
        /// </summary>
        [Field(Name = SendBroadcastMessageParamConstant.VALUE_SendCount, Order = 9)]
        public int SendCount { get; set; }

        /// <summary>
        ///     发送结果
        /// </summary>
        [Field(Name = SendBroadcastMessageParamConstant.VALUE_SendStatus, Order = 10)]
        public SendBroadcastStatusOption SendStatus { get; set; }

        /// <summary>
        ///     结果消息
        /// </summary>
        [Field(Name = SendBroadcastMessageParamConstant.VALUE_StatusMsg, Order = 11)]
        public string StatusMsg { get; set; }

        /// <summary>
        ///     UserHeadUrl
        /// </summary>
        [Field(Name = SendBroadcastMessageParamConstant.VALUE_UserHeadUrl, Order = 12)]
        public string UserHeadUrl { get; set; }

        /// <summary>
        ///     ShowUserNickName
        /// </summary>
        [Field(Name = SendBroadcastMessageParamConstant.VALUE_ShowUserNickName, Order = 13)]
        public bool ShowUserNickName { get; set; }

        #endregion
    }

    /// <summary>
    /// Thirteen consts, one per property of SendBroadcastMessageParam, separate from
    /// BroadcastMessageInFoConstant even where the wording matches.
    /// </summary>
    public class SendBroadcastMessageParamConstant
    {
        #region Constant Members

        /// <summary>
        ///     广播ID
        /// </summary>
        public const string VALUE_ID = "广播ID";

        /// <summary>
        ///     应用ID
        /// </summary>
        public const string VALUE_AppID = "AppID";

        /// <summary>
        ///     公司ID
        /// </summary>
        public const string VALUE_CompanyID = "公司ID";

        /// <summary>
        ///     Token
        /// </summary>
        public const string VALUE_Token = "Token";

        /// <summary>
        ///     消息内容
        /// </summary>
        public const string VALUE_MessageContent = "消息内容";

        /// <summary>
        ///     发送人ID
        /// </summary>
        public const string VALUE_UserID = "用户ID";

        /// <summary>
        ///     发送人名称
        /// </summary>
        public const string VALUE_UserName = "用户名称";

        /// <summary>
        ///     发送人群
        /// </summary>
        public const string VALUE_SendType = "发送人群";

        /// <summary>
        ///     发送数量
        /// </summary>
        public const string VALUE_SendCount = "发送数量";

        /// <summary>
        ///     发送结果
        /// </summary>
        public const string VALUE_SendStatus = "发送结果";

        /// <summary>
        ///     结果消息
        /// </summary>
        public const string VALUE_StatusMsg = "结果消息";

        /// <summary>
        ///     发送人头像
        /// </summary>
        public const string VALUE_UserHeadUrl = "用户头像";

        /// <summary>
        ///     对外显示客服名称
        /// </summary>
        public const string VALUE_ShowUserNickName = "对外显示客服头像";

        #endregion
    }
}
