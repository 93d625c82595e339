/*
 * Models one broadcast message sent to a group of guests, as a TableTemplate row paired with a
 * class of field-name constants. Twelve properties carry Field attributes with orders 1 to 12,
 * named from BroadcastMessageInFoConstant, and ID is the only primary key. CompanyID has no Field
 * attribute and no matching constant. The constructor starts a broadcast aimed at all guests,
 * waiting, with a send count of zero.
 */
#region

using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

#endregion

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// DbTableSet takes 1 here, as on GuestLogInfo, GuestTagGroupInFo, GuestTagInFo and
    /// SessionAllotModeInFo. AutoInviteGuestTaskInFo, GuestInFo and RecentContactInfo pass 2, 12
    /// and 4.
    /// </summary>
    [DbTableSet(1)]
    public class BroadcastMessageInFo : TableTemplate
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        public BroadcastMessageInFo()
        {
            ID = string.Empty;
            // Day is an int, not a date, and starts at 0. The constructor does not derive it from
            // CreateTime, so the caller has to fill it separately.
            Day = 0;
            AppID = string.Empty;
            // SessionType starts at SessionTypeOption.Default until the caller names the kind of
            // session the broadcast goes to.
            SessionType = SessionTypeOption.Default;
            MessageContent = string.Empty;
            // SendCount starts at 0 and SendType at All, so a new broadcast targets every guest
            // but records no recipients yet.
            SendCount = 0;
            SendType = SendBroadcastTypeOption.All;
            // SendStatus starts at Wait. StatusMsg is the only property the constructor does not
            // assign, so it stays null until set, unlike the same property on
            // SendBroadcastMessageParam, which starts empty.
            SendStatus = SendBroadcastStatusOption.Wait;
            UserID = string.Empty;
            // CreateTime and EndTime each read DateTime.Now, so a fresh record shows an end time
            // equal to its start, within a few ticks, until EndTime is overwritten.
            CreateTime = DateTime.Now;
            EndTime = DateTime.Now;
            // CompanyID is initialised like the mapped strings, but it carries no Field attribute,
            // so it has no Name or Order from BroadcastMessageInFoConstant.
            CompanyID = string.Empty;
        }

        #region Public Members

        /// <summary>
        ///     ID
        /// </summary>
        [Field(Name = BroadcastMessageInFoConstant.VALUE_ID, Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        ///     日期
        /// </summary>
        [Field(Name = BroadcastMessageInFoConstant.VALUE_Day, Order = 2)]
        public int Day { get; set; }

        /// <summary>
        ///     应用ID
        /// </summary>
        [Field(Name = BroadcastMessageInFoConstant.VALUE_AppID, Order = 3)]
        public string AppID { get; set; }

        /// <summary>
        ///     会话类型
        /// </summary>
        [Field(Name = BroadcastMessageInFoConstant.VALUE_SessionType, Order = 4)]
        public SessionTypeOption SessionType { get; set; }

        /// <summary>
        ///     消息内容
        /// </summary>
        [Field(Name = BroadcastMessageInFoConstant.VALUE_MessageContent, Order = 5)]
        public string MessageContent { get; set; }

        /// <summary>
        ///     发送人数
        /// </summary>
        [Field(Name = BroadcastMessageInFoConstant.VALUE_SendCount, Order = 6)]
        public int SendCount { get; set; }

        /// <summary>
        ///     发送人群
        /// </summary>
        [Field(Name = BroadcastMessageInFoConstant.VALUE_SendType, Order = 7)]
        public SendBroadcastTypeOption SendType { get; set; }

        /// <summary>
        ///     状态
        /// </summary>
        [Field(Name = BroadcastMessageInFoConstant.VALUE_SendStatus, Order = 8)]
        public SendBroadcastStatusOption SendStatus { get; set; }

        /// <summary>
        ///     状态消息
        /// </summary>
        [Field(Name = BroadcastMessageInFoConstant.VALUE_StatusMsg, Order = 9)]
        public string StatusMsg { get; set; }

        /// <summary>
        ///     发送人ID
        /// </summary>
        [Field(Name = BroadcastMessageInFoConstant.VALUE_UserID, Order = 10)]
        public string UserID { get; set; }

        /// <summary>
        ///     发送时间
        /// </summary>
        [Field(Name = BroadcastMessageInFoConstant.VALUE_CreateTime, Order = 11)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        ///     发送结束时间
        /// </summary>
        [Field(Name = BroadcastMessageInFoConstant.VALUE_EndTime, Order = 12)]
        public DateTime EndTime { get; set; }

        /// <summary>
        ///     公司ID
        /// </summary>
        public string CompanyID { get; set; }

        #endregion
    }

    /// <summary>
    /// Twelve consts, one per Field-attributed property of BroadcastMessageInFo; none exists for
    /// CompanyID. Like all C# consts, their values are inlined into callers at compile time.
    /// </summary>
    public class BroadcastMessageInFoConstant
    {
        #region Constant Members

        #region Values

        /// <summary>
        ///     ID
        /// </summary>
        public const string VALUE_ID = "ID";

        /// <summary>
        ///     日期
        /// </summary>
        public const string VALUE_Day = "日期";

        /// <summary>
        ///     应用ID
        /// </summary>
        public const string VALUE_AppID = "应用ID";

        /// <summary>
        ///     会话类型
        /// </summary>
        public const string VALUE_SessionType = "会话类型";

        /// <summary>
        ///     消息内容
        /// </summary>
        public const string VALUE_MessageContent = "消息内容";

        /// <summary>
        ///     发送人数
        /// </summary>
        public const string VALUE_SendCount = "发送人数";

        /// <summary>
        ///     发送人群
        /// </summary>
        public const string VALUE_SendType = "发送人群";

        /// <summary>
        ///     发送状态
        /// </summary>
        public const string VALUE_SendStatus = "发送状态";

        /// <summary>
        ///     状态消息
        /// </summary>
        public const string VALUE_StatusMsg = "状态消息";

        /// <summary>
        ///     发送人ID
        /// </summary>
        public const string VALUE_UserID = "发送人ID";

        /// <summary>
        ///     发送时间
        /// </summary>
        public const string VALUE_CreateTime = "发送时间";

        /// <summary>
        ///     发送结束时间
        /// </summary>
        public const string VALUE_EndTime = "发送结束时间";

        #endregion

        #endregion
    }
}
