/*
 * Defines a web request from one company. CompanyWebRequestParam holds the company ID, a tick
 * value and a list of CompanyWebUserParam entries. Each entry gives a user's SN, user ID, online
 * flag and last request time. The constructors start every string and the list empty, so a request
 * can be built up field by field.
 */
using WeldeRio.Utility;
using System;
using System.Collections.Generic;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 公司Web请求参数
    /// </summary>
    public class CompanyWebRequestParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CompanyWebRequestParam()
        {
            this.CompanyID = string.Empty;
            // TickTime starts at 0 and is not taken from the clock here, unlike LastCallTime on
            // each user entry.
            this.TickTime = 0;
            this.WebUserList = new List<CompanyWebUserParam>();
        }

        /// <summary>
        /// 公司ID
        /// </summary>
        [Field(Name = "公司ID", Order = 1)]
        public string CompanyID { get; set; }
        /// <summary>
        /// 当前TickTime
        /// </summary>
        [Field(Name = "当前TickTime", Order = 2)]
        public long TickTime { get; set; }

        /// <summary>
        /// 用户列表
        /// </summary>
        [Field(Name = "Web用户参数", Order = 3)]
        public List<CompanyWebUserParam> WebUserList { get; set; }
    }

    /// <summary>
    /// 公司Web端用户参数
    /// </summary>
    public class CompanyWebUserParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CompanyWebUserParam()
        {
            this.SN = string.Empty;
            this.UserID = string.Empty;
            // A new user entry is flagged offline (false) but has LastCallTime set to now. Its
            // time therefore looks current even though its status says offline.
            this.Status = false;
            this.LastCallTime = DateTime.Now;
        }

        /// <summary>
        /// 用户编号
        /// </summary>
        [Field(Name = "SN", Order = 1)]
        public string SN { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        [Field(Name = "用户ID", Order = 2)]
        public string UserID { get; set; }
        /// <summary>
        /// 在线状态
        /// </summary>
        [Field(Name = "在线状态", Order = 3)]
        public bool Status { get; set; }

        /// <summary>
        /// 最后一次请求时间
        /// </summary>
        [Field(Name = "最后一次请求时间", Order = 4)]
        public DateTime LastCallTime { get; set; }
    }
}
