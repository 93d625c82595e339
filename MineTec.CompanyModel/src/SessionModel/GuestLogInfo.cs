/*
 * Records one log entry about a guest, with the related session, its text and who wrote it and
 * when, as a TableTemplate row paired with a class naming its six fields. ID is the only primary
 * key, and GuestID is marked IsIndex, which suits fetching all entries for one guest.
 */
#region

using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

#endregion

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// Many entries may share a GuestID; only ID has to differ between rows.
    /// </summary>
    [DbTableSet(1)]
    public class GuestLogInfo : TableTemplate
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        public GuestLogInfo()
        {
            ID = string.Empty;
            GuestID = string.Empty;
            // SessionID starts empty, so an entry is not tied to a session unless one is assigned.
            SessionID = string.Empty;
            Content = string.Empty;
            CreateUserID = string.Empty;
            // CreateTime is the local clock time when the object is built, not when it is saved.
            CreateTime = DateTime.Now;
        }

        #region Public Members

        /// <summary>
        ///     ID
        /// </summary>
        [Field(Name = GuestLogInfoConstant.VALUE_ID, Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        ///     访客ID
        /// </summary>
        [Field(Name = GuestLogInfoConstant.VALUE_GuestID, Order = 2, IsIndex = true)]
        public string GuestID { get; set; }

        /// <summary>
        ///     会话ID
        /// </summary>
        [Field(Name = GuestLogInfoConstant.VALUE_SessionID, Order = 3)]
        public string SessionID { get; set; }

        /// <summary>
        ///     内容
        /// </summary>
        [Field(Name = GuestLogInfoConstant.VALUE_Content, Order = 4)]
        public string Content { get; set; }

        /// <summary>
        ///     建立人
        /// </summary>
        [Field(Name = GuestLogInfoConstant.VALUE_CreateUserID, Order = 5)]
        public string CreateUserID { get; set; }

        /// <summary>
        ///     建立时间
        /// </summary>
        [Field(Name = GuestLogInfoConstant.VALUE_CreateTime, Order = 6)]
        public DateTime CreateTime { get; set; }

        #endregion
    }

    /// <summary>
    /// Six consts, one per Field-attributed property of GuestLogInfo. They are separate consts from
    /// the classes with matching wording, so changing one leaves the others as they are.
    /// </summary>
    public class GuestLogInfoConstant
    {
        #region Constant Members

        #region Values

        /// <summary>
        ///     ID
        /// </summary>
        public const string VALUE_ID = "ID";

        /// <summary>
        ///     访客ID
        /// </summary>
        public const string VALUE_GuestID = "访客ID";

        /// <summary>
        ///     会话ID
        /// </summary>
        public const string VALUE_SessionID = "会话ID";

        /// <summary>
        ///     内容
        /// </summary>
        public const string VALUE_Content = "内容";

        /// <summary>
        ///     建立人
        /// </summary>
        public const string VALUE_CreateUserID = "建立人";

        /// <summary>
        ///     建立时间
        /// </summary>
        public const string VALUE_CreateTime = "建立时间";

        #endregion

        #endregion
    }
}
