/*
 * Stores one rule for assigning sessions by keyword, with an app ID, an address, a keyword, a
 * status flag and who created it and when. It is a TableTemplate row keyed by ID, paired with a
 * constant class naming its seven fields. The app ID property is called WeiXinAppID here, but its
 * field-name const has the same wording as the AppID name in the other constant classes.
 */
#region

using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

#endregion

namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    ///     会话根据关键字分配规则
    /// </summary>
    [DbTableSet(1)]
    public class SessionAllotModeInFo : TableTemplate
    {
        /// <summary>
        /// The constructor sets every string empty, CreateTime to the construction moment and
        /// Status to true.
        /// </summary>
        public SessionAllotModeInFo()
        {
            ID = string.Empty;
            WeiXinAppID = string.Empty;
            // Address and Keyword start empty, so a new rule names no place and no keyword until
            // both are set.
            Address = string.Empty;
            Keyword = string.Empty;
            // Status starts true here, unlike the bool Status of GuestTagInFo and
            // RecentContactInfo, which start false.
            Status = true;
            CreateUserID = string.Empty;
            // CreateTime is the local clock time at construction, recorded as the time the rule
            // was assigned.
            CreateTime = DateTime.Now;
        }

        #region Public Members

        /// <summary>
        ///     ID
        /// </summary>
        [Field(Name = SessionAllotModeInFoConstant.VALUE_ID, Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        ///     应用ID
        /// </summary>
        [Field(Name = SessionAllotModeInFoConstant.VALUE_WeiXinAppID, Order = 2)]
        public string WeiXinAppID { get; set; }

        /// <summary>
        ///     地址
        /// </summary>
        [Field(Name = SessionAllotModeInFoConstant.VALUE_Address, Order = 3)]
        public string Address { get; set; }

        /// <summary>
        ///     关键字
        /// </summary>
        [Field(Name = SessionAllotModeInFoConstant.VALUE_Keyword, Order = 4)]
        public string Keyword { get; set; }

        /// <summary>
        ///     状态
        /// </summary>
        [Field(Name = SessionAllotModeInFoConstant.VALUE_Status, Order = 5)]
        public bool Status { get; set; }

        /// <summary>
        ///     分配人
        /// </summary>
        [Field(Name = SessionAllotModeInFoConstant.VALUE_CreateUserID, Order = 6)]
        public string CreateUserID { get; set; }

        /// <summary>
        ///     分配时间
        /// </summary>
        [Field(Name = SessionAllotModeInFoConstant.VALUE_CreateTime, Order = 7)]
        public DateTime CreateTime { get; set; }

        #endregion
    }

    /// <summary>
    /// Seven consts for SessionAllotModeInFo. VALUE_WeiXinAppID names the WeiXinAppID property with
    /// the same wording other classes use for AppID.
    /// </summary>
    public class SessionAllotModeInFoConstant
    {
        #region Constant Members

        #region Values

        /// <summary>
        ///     ID
        /// </summary>
        public const string VALUE_ID = "ID";

        /// <summary>
        ///     微信应用ID
        /// </summary>
        public const string VALUE_WeiXinAppID = "应用ID";

        /// <summary>
        ///     地址
        /// </summary>
        public const string VALUE_Address = "地理位置";

        /// <summary>
        ///     关键字
        /// </summary>
        public const string VALUE_Keyword = "关键字";

        /// <summary>
        ///     状态
        /// </summary>
        public const string VALUE_Status = "状态";

        /// <summary>
        ///     分配人
        /// </summary>
        public const string VALUE_CreateUserID = "分配人";

        /// <summary>
        ///      分配时间
        /// </summary>
        public const string VALUE_CreateTime = "分配时间";

        #endregion

        #endregion
    }
}
