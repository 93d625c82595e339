/*
 * Defines a company-level data record and the notice entries stored inside it, each carrying Field
 * attributes with a display name and an Order. CacheCompanyDataModel holds the company's ID, a
 * TickTime, a creation time, guest, session and first-time counters, and the last allotted user
 * ID. It also holds lists of CacheUserParam, CompanySessionParam and CompanyInformParam entries.
 * Each CompanyInformParam records a CompanyInformTypeOption, an ActionOption, a string parameter
 * and the acting user ID. Both constructors give every string and list a non-null starting value.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility;
using WeldeRio.Utility.Model;
using MineTec.CompanyModel.SessionModel;

namespace MineTec.CompanyModel
{
    public class CacheCompanyDataModel
    {
        public CacheCompanyDataModel()
        {
            // CreateTime takes the local clock at construction. TotalFirstCount is never assigned
            // here, so it starts at the int default of 0, like the other counters.
            this.CompanyID = string.Empty; this.TickTime = 0; this.CreateTime = DateTime.Now; this.TotalGuestCount = 0;
            this.TotalSessionCount = 0; this.LastAllotUserID = string.Empty;
            // All three lists start empty, so a new instance can be added to without a null check.
            this.UserList = new List<CacheUserParam>();
            this.SessionList = new List<CompanySessionParam>();
            this.InformList = new List<CompanyInformParam>();
        }

        #region 公司基本属性

        /// <summary>
        /// 公司ID
        /// </summary>
        [Field(Name = "公司ID", Order = 1)]
        public string CompanyID { get; set; }

        /// <summary>
        /// TickTime
        /// </summary>
        [Field(Name = "TickTime", Order = 2)]
        public long TickTime { get; set; }

        /// <summary>
        /// 建立缓存时间
        /// </summary>
        [Field(Name = "建立缓存时间", Order = 3)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 总访客数
        /// </summary>
        [Field(Name = "总访客数", Order = 4)]
        public int TotalGuestCount { get; set; }

        /// <summary>
        /// 会话数
        /// </summary>
        [Field(Name = "会话数", Order = 5)]
        public int TotalSessionCount { get; set; }

        /// <summary>
        /// 首次访客数
        /// </summary>
        [Field(Name = "首次访客数", Order = 6)]
        public int TotalFirstCount { get; set; }

        /// <summary>
        /// 最后分配用户ID
        /// </summary>
        [Field(Name = "最后分配用户ID", Order = 7)]
        public string LastAllotUserID { get; set; }

        #endregion

        /// <summary>
        /// 用户列表
        /// </summary>
        [Field(Name = "用户列表", Order = 8)]
        public List<CacheUserParam> UserList { get; set; }

        /// <summary>
        /// 会话列表
        /// </summary>
        [Field(Name = "会话列表", Order = 9)]
        public List<CompanySessionParam> SessionList { get; set; }

        /// <summary>
        /// 通知列表
        /// </summary>
        [Field(Name = "通知列表", Order = 10)]
        public List<CompanyInformParam> InformList { get; set; }

    }

    /// <summary>
    /// 公司通知信息
    /// </summary>
    public class CompanyInformParam
    {
        public CompanyInformParam()
        {
            // A new notice starts with type Defalut, action Select, TickTime 0 and empty strings,
            // so its members are never null before it is filled in.
            this.TickTime = 0; this.InformType = CompanyInformTypeOption.Defalut; this.Action = ActionOption.Select; this.ParamContent = string.Empty; this.UserID = string.Empty;
        }
        [Field(Name = "TickTime", Order = 1)]
        public long TickTime { get; set; }

        /// <summary>
        /// 通知类型
        /// </summary>
        [Field(Name = "通知类型", Order = 2)]
        public CompanyInformTypeOption InformType { get; set; }

        /// <summary>
        /// 操作
        /// </summary>
        [Field(Name = "操作", Order = 3)]
        public ActionOption Action { get; set; }

        /// <summary>
        /// 参数
        /// </summary>
        [Field(Name = "参数", Order = 4)]
        public string ParamContent { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        [Field(Name = "操作人", Order = 5)]
        public string UserID { get; set; }
    }

    /// <summary>
    /// 通知类型
    /// </summary>
    public enum CompanyInformTypeOption
    {
        /// <summary>
        /// Numbers are given explicitly, so each member keeps its value if members are reordered.
        /// Defalut is 0, which is also the value of default(CompanyInformTypeOption).
        /// </summary>
        Defalut = 0,
        GuestTag = 1,
        GuestTagGroup = 2,
        ShortcutReply = 3,
        ShortcutReplyGroup = 4
    }
}
