/*
 * Holds one company's cached list of recent contacts together with a tick value and save and
 * creation times. It is a plain class, not a TableTemplate, and has no table or key attributes,
 * yet its five properties carry Field attributes named from CacheCompanyRecentContactInfoConstant.
 * The constructor leaves the list empty but non-null.
 */
#region

using System;
using System.Collections.Generic;
using WeldeRio.Utility;

#endregion

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// No property is marked PrimaryKey; CompanyID is the only identifying value the class holds.
    /// </summary>
    public class CacheCompanyRecentContactInfo
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        public CacheCompanyRecentContactInfo()
        {
            CompanyID = string.Empty;
            // TickTime is a long starting at 0. RecentContactItem has a TickTime of the same type
            // and default.
            TickTime = 0;
            // LastSaveTime starts at DateTime.MinValue, earlier than any real timestamp, so any
            // comparison finds a new cache older than every actual save. CreateTime, by contrast,
            // is the construction moment.
            LastSaveTime = DateTime.MinValue;
            // The list is created empty so callers can add RecentContactInfo items at once without
            // a null check.
            RecentContactList = new List<RecentContactInfo>();
            CreateTime = DateTime.Now;
        }

        #region Public Members

        /// <summary>
        ///     CompanyID
        /// </summary>
        [Field(Name = CacheCompanyRecentContactInfoConstant.VALUE_ComanyID, Order = 1)]
        public string CompanyID { get; set; }

        /// <summary>
        ///     TickTime
        /// </summary>
        [Field(Name = CacheCompanyRecentContactInfoConstant.VALUE_TickTime, Order = 2)]
        public long TickTime { get; set; }

        /// <summary>
        ///     最后提交时间
        /// </summary>
        [Field(Name = CacheCompanyRecentContactInfoConstant.VALUE_LastSaveTime, Order = 3)]
        public DateTime LastSaveTime { get; set; }

        /// <summary>
        ///     访客集合
        /// </summary>
        [Field(Name = CacheCompanyRecentContactInfoConstant.VALUE_RecentContactList, Order = 4)]
        public List<RecentContactInfo> RecentContactList { get; set; }

        /// <summary>
        ///     建立时间
        /// </summary>
        [Field(Name = CacheCompanyRecentContactInfoConstant.VALUE_CreateTime, Order = 5)]
        public DateTime CreateTime { get; set; }

        #endregion
    }

    /// <summary>
    /// VALUE_ComanyID is the constant that names the CompanyID property; the other four consts
    /// follow their property names.
    /// </summary>
    public class CacheCompanyRecentContactInfoConstant
    {
        #region Constant Members

        #region Values

        /// <summary>
        ///     CompanyID
        /// </summary>
        public const string VALUE_ComanyID = "CompanyID";

        /// <summary>
        ///     TickTime
        /// </summary>
        public const string VALUE_TickTime = "TickTime";

        /// <summary>
        ///     最后提交时间
        /// </summary>
        public const string VALUE_LastSaveTime = "最后提交时间";

        /// <summary>
        ///     访客列表
        /// </summary>
        public const string VALUE_RecentContactList = "访客列表";

        /// <summary>
        ///     建立时间
        /// </summary>
        public const string VALUE_CreateTime = "建立时间";

        #endregion

        #endregion
    }
}
