/*
 * Holds four model types: three plain carriers without a table setting or primary key, labelled
 * only with FieldAttribute, and one storage-mapped account record. UserInFo derives from
 * TableTemplate and is keyed by UserID. It holds the account's DutyID and DepartmentID strings,
 * the authorised function IDs, session assignment settings and creator details. Each constructor
 * fills most of its strings with empty strings and sets its enum to a named starting option, so
 * callers can read a new instance without null checks on those members.
 */
using WeldeRio.Utility.DataBase;
using System;
using WeldeRio.Utility;
namespace MineTec.CompanyModel
{
    /// <summary>
    /// Groups a company ID, user ID, token, IP, Mac, company code and app name in one object; it
    /// has neither TableTemplate as base nor a PrimaryKey.
    /// </summary>
    public class SingleLoginParam
    {
        public SingleLoginParam()
        {
            this.CompanyID = string.Empty;
            this.UserID = string.Empty;
            this.Token = string.Empty;
            this.IP = string.Empty;
            this.CompanyCode = string.Empty;
            // Mac is the one string not set here, so a new instance holds null for it until a
            // caller assigns one.
            this.AppName = AppNameOption.Unknown;
        }
        [FieldAttribute(Name = "公司ID", Order = 1)]
        public string CompanyID { get; set; }
        [FieldAttribute(Name = "用户ID", Order = 2)]
        public string UserID { get; set; }
        [FieldAttribute(Name = "令牌", Order = 3)]
        public string Token { get; set; }
        [FieldAttribute(Name = "IP", Order = 4)]
        public string IP { get; set; }
        [FieldAttribute(Name = "Mac", Order = 5)]
        public string Mac { get; set; }
        [FieldAttribute(Name = "公司编号", Order = 6)]
        public string CompanyCode { get; set; }
        [FieldAttribute(Name = "应用名称", Order = 7)]
        public AppNameOption AppName { get; set; }

    }
    public class LastLoginParam
    {
        /// <summary>
        /// LoginTime starts at DateTime.MinValue rather than the clock, and UserOnlineStatus starts
        /// at Default, so a fresh instance records no login moment.
        /// </summary>
        public LastLoginParam()
        {
            this.IP = string.Empty;
            this.Mac = string.Empty;
            this.LoginTime = DateTime.MinValue;
            this.UserOnlineStatus = UserOnlineStatusOption.Default;
            this.StatusRemark = string.Empty;
        }
        [FieldAttribute(Name = "IP地址", Order = 1)]
        public string IP
        {
            set;
            get;
        }
        [FieldAttribute(Name = "Mac", Order = 2)]
        public string Mac
        {
            set;
            get;
        }
        [FieldAttribute(Name = "登陆时间", Order = 3)]
        public DateTime LoginTime
        {
            set;
            get;
        }
        [FieldAttribute(Name = "用户在线状态", Order = 4)]
        public UserOnlineStatusOption UserOnlineStatus
        {
            set;
            get;
        }
        [FieldAttribute(Name = "状态说明", Order = 5)]
        public string StatusRemark { get; set; }
    }

    public class UserOfflineInFo
    {
        /// <summary>
        /// OfflineType starts at OffLine and CreateTime at the local clock, so a fresh instance
        /// already carries an offline option and a timestamp before any caller fills it.
        /// </summary>
        public UserOfflineInFo()
        {
            this.CompanyID = string.Empty;
            this.SN = string.Empty;
            this.Token = string.Empty;
            this.CompanyID = string.Empty;
            this.OfflineType = UserOnlineStatusOption.OffLine;
            this.Msg = string.Empty;
            this.CreateTime = DateTime.Now;
            this.IP = string.Empty;
            this.Mac = string.Empty;
        }
        [FieldAttribute(Name = "公司ID", Order = 1)]
        public string CompanyID { get; set; }
        [FieldAttribute(Name = "SN", Order = 2)]
        public string SN { get; set; }
        [FieldAttribute(Name = "令牌", Order = 3)]
        public string Token { get; set; }
        [FieldAttribute(Name = "下线方式", Order = 4)]
        public UserOnlineStatusOption OfflineType { get; set; }
        [FieldAttribute(Name = "消息", Order = 5)]
        public string Msg { get; set; }
        [FieldAttribute(Name = "下线时间", Order = 6)]
        public DateTime CreateTime { get; set; }

        [FieldAttribute(Name = "IP", Order = 7)]
        public string IP { get; set; }
        [FieldAttribute(Name = "Mac", Order = 8)]
        public string Mac { get; set; }

    }
    /// <summary>
    /// The table setting is passed as a numeric value cast to DBCountInOneTable instead of one of
    /// the named options the other records use.
    /// </summary>
    [DbTableSet((DBCountInOneTable)7)]
    public class UserInFo : TableTemplate
    {
        public UserInFo()
        {
            this.UserID = string.Empty;
            this.UserCode = string.Empty;
            this.Password = string.Empty;
            this.UserName = string.Empty;
            this.NickName = string.Empty;
            this.DutyID = string.Empty;
            this.DepartmentID = string.Empty;
            this.Mac = string.Empty;
            this.IP = string.Empty;
            this.FuncIDs = string.Empty;
            this.UserFirendlyType = UserFriendlyTypeOption.Default;
            this.UserFirendlyList = string.Empty;
            this.Phone = string.Empty;
            this.HeadImgUrl = string.Empty;


            this.InitPwd = true;
            this.Status = false;
            this.CreateUserID = string.Empty;
            this.CreateTime = DateTime.Now;
            this.AllotSession = true;
            this.IsAdmin = false;
            // MaxGuestCount and MaxDayAllotGuestCount start at different values, 10 and 0; this
            // class stores both as plain ints and applies neither as a limit itself.
            this.MaxGuestCount = 10;
            this.Level = 0;
            // AllotStartTime and AllotEndTime default to 0 and 2359; nothing here checks that the
            // start is below the end or that either stays within a range.
            this.AllotStartTime = 0;
            this.AllotEndTime = 2359;
            this.PermanentBelongs = false;
            this.ShowNickName = false;

            this.MaxDayAllotGuestCount = 0;
        }
        /// <summary>
        /// UserID is the primary key, while UserCode is a separate non-key field, so this class
        /// does not itself make UserCode unique.
        /// </summary>
        [PrimaryKey]
        [FieldAttribute(Name = "用户编号", Order = 1)]
        public string UserID { get; set; }
        [FieldAttribute(Name = "账号", Order = 2)]
        public string UserCode { get; set; }
        [FieldAttribute(Name = "Password", Order = 3)]
        public string Password { get; set; }
        [FieldAttribute(Name = "UserName", Order = 4)]
        public string UserName { get; set; }
        [FieldAttribute(Name = " 昵称", Order = 5)]
        public string NickName { get; set; }
        [FieldAttribute(Name = "DutyCode", Order = 6)]
        public string DutyID { get; set; }
        [FieldAttribute(Name = "SectionID", Order = 7)]
        public string DepartmentID { get; set; }
        [FieldAttribute(Name = "Mac", Order = 8)]
        public string Mac { get; set; }
        [FieldAttribute(Name = "IP", Order = 9)]
        public string IP { get; set; }
        [FieldAttribute(Name = "授权功能编号", Order = 10)]
        public string FuncIDs { get; set; }
        [FieldAttribute(Name = "用户好友分配类型", Order = 11)]
        public UserFriendlyTypeOption UserFirendlyType { get; set; }
        /// <summary>
        /// UserFirendlyList is a single string, not a collection, and nothing in this class parses
        /// it.
        /// </summary>
        [FieldAttribute(Name = "用户好友列表", Order = 12)]
        public string UserFirendlyList { get; set; }
        [FieldAttribute(Name = "电话", Order = 13)]
        public string Phone { get; set; }
        [FieldAttribute(Name = "用户头像", Order = 14)]
        public string HeadImgUrl { get; set; }
        [FieldAttribute(Name = "状态", Order = 15)]
        public bool Status { get; set; }
        [FieldAttribute(Name = "初始密码", Order = 16)]
        public bool InitPwd { get; set; }
        [FieldAttribute(Name = "建立用户ID", Order = 17)]
        public string CreateUserID { get; set; }
        [FieldAttribute(Name = "建立时间", Order = 18)]
        public DateTime CreateTime { get; set; }

        [FieldAttribute(Name = "分配对话", Order = 19)]
        public bool AllotSession { get; set; }

        [FieldAttribute(Name = "管理员", Order = 20)]
        public bool IsAdmin { get; set; }

        [FieldAttribute(Name = "最大接待访客数量", Order = 21)]
        public int MaxGuestCount { get; set; }

        [FieldAttribute(Name = "客服等级", Order = 22)]
        public int Level { get; set; }

        [FieldAttribute(Name = "分配开始时间", Order = 23)]
        public int AllotStartTime { get; set; }

        [FieldAttribute(Name = "分配结束时间", Order = 24)]
        public int AllotEndTime { get; set; }

        [FieldAttribute(Name = "专属客服", Order = 25)]
        public bool PermanentBelongs { get; set; }

        [FieldAttribute(Name = "对外显示客服昵称", Order = 26)]
        public bool ShowNickName { get; set; }

        [FieldAttribute(Name = "当然最大分配量", Order = 27)]
        public int MaxDayAllotGuestCount { get; set; }

        /// <summary>
        /// Yields UserName, so a new instance prints as an empty string, and any list or log that
        /// shows the object shows only that name.
        /// </summary>
        public override string ToString()
        {
            return UserName;
        }
    }
}
