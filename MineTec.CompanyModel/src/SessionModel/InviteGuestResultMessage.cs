/*
 * Reports the outcome of an invitation as an invitation ID, a session ID, a result message and a
 * bool Status, each with a Field attribute named from InviteGuestResultMessageConstant. It is a
 * plain class with no key attributes. A new instance starts with empty strings and Status false,
 * so a result that is never filled in carries no session and a false status.
 */
#region

using WeldeRio.Utility;

#endregion

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    ///     InviteGuestResultMessage
    /// </summary>
    public class InviteGuestResultMessage
    {
        #region Constructors

        /// <summary>
        ///     Constructor
        /// </summary>
        public InviteGuestResultMessage()
        {
            ID = string.Empty;
            // SessionID starts empty and is only meaningful once a session has been set for the
            // invitation.
            SessionID = string.Empty;
            Msg = string.Empty;
            // Status is a bool, so the outcome is only true or false; Msg holds any accompanying
            // text.
            Status = false;
        }

        #endregion

        #region Public Members

        /// <summary>
        ///     邀请ID
        /// </summary>
        [Field(Name = InviteGuestResultMessageConstant.VALUE_ID, Order = 1)]
        public string ID { get; set; }

        /// <summary>
        ///     会话ID
        /// </summary>
        [Field(Name = InviteGuestResultMessageConstant.VALUE_SessionID, Order = 2)]
        public string SessionID { get; set; }

        /// <summary>
        ///     邀请结果
        /// </summary>
        [Field(Name = InviteGuestResultMessageConstant.VALUE_Msg, Order = 3)]
        public string Msg { get; set; }

        /// <summary>
        ///     状态
        /// </summary>
        [Field(Name = InviteGuestResultMessageConstant.VALUE_Status, Order = 4)]
        public bool Status { get; set; }

        #endregion
    }

    /// <summary>
    ///     InviteGuestResultMessageConstant
    /// </summary>
    public class InviteGuestResultMessageConstant
    {
        #region Constant Members

        /// <summary>
        ///     邀请ID
        /// </summary>
        public const string VALUE_ID = "邀请ID";

        /// <summary>
        ///     会话ID
        /// </summary>
        public const string VALUE_SessionID = "会话ID";

        /// <summary>
        ///     邀请结果
        /// </summary>
        public const string VALUE_Msg = "邀请结果";

        /// <summary>
        ///     状态
        /// </summary>
        public const string VALUE_Status = "状态";

        #endregion
    }
}
