/*
 * Defines the stored company record and two lighter views of company data. CompanyInFo maps one
 * table row keyed by ID, with columns for identity, agent, contact, administrator account,
 * authorization window and type, server type, service assignment and version. CompanyParam repeats
 * a subset of those fields: ID, code, name, logo, location, authorization window, user count,
 * authorization type, admin code, server type and domain fields. It has no administrator password
 * and no primary key or table attributes. CompanyUseInFo pairs a user count with a session count,
 * both held as text.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
using System;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 公司信息表
    /// </summary>
    [DbTableSet(6)]
    public class CompanyInFo : TableTemplate
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CompanyInFo()
        {
            // ID is the primary key. Starting it empty means two unsaved companies share the same
            // blank key until an ID is assigned.
            this.ID = string.Empty;
            this.Code = string.Empty;
            // AgentCode is the one column flagged AllowDBNull = false. Starting it as empty text
            // keeps a fresh record from holding null there.
            this.AgentCode = string.Empty;
            this.AgentName = string.Empty;
            this.CompanyName = string.Empty;
            this.LogUrl = string.Empty;
            this.DomainName = string.Empty;
            this.Province = string.Empty;
            this.City = string.Empty;
            this.Address = string.Empty;
            // The contact fields start empty, so a company object can be built before any contact
            // detail is known.
            this.ContactName = string.Empty;
            this.Phone = string.Empty;
            // The administrator account fields start as empty text, not null, so string
            // comparisons against them do not throw on a new record.
            this.AdminCode = string.Empty;
            this.AdminPassword = string.Empty;
            // A new company takes the Default authorization type and the Base server type. The
            // authorization window, CreateTime and EditTime are not set here and start at
            // DateTime.MinValue.
            this.AuthorizeType = AuthorizeTypeOption.Default;
            this.ServerType = ServerTypeOption.Base;
            // ServiceCode and ServiceName start empty, so a new company has no service code or
            // name until both are filled.
            this.ServiceCode = string.Empty;
            this.ServiceName = string.Empty;
            this.EMail = string.Empty;
            this.QQ = string.Empty;
            // Agent user code and name start empty alongside AgentCode and AgentName, so a new
            // company carries no agent details until they are assigned.
            this.AgentUserCode = string.Empty;
            this.AgentUserName = string.Empty;
            // MinValue is earlier than any other time, so a check of the form GuardTime >
            // DateTime.Now is false for a new company.
            this.GuardTime = DateTime.MinValue;
            // New companies start at version 2, whereas CacheCompanyParam leaves its own
            // VersionNumber at 0. UserNumber, DomainCode and Comment are not set here, giving 0,
            // null and null.
            this.VersionNumber = 2;
        }
        #endregion

        #region 数据库字段
        /// <summary>
        /// 公司ID
        /// </summary>
        [PrimaryKeyAttribute]
        [FieldAttribute(Name = "公司ID", Order = 1)]
        public string ID { get; set; }

        /// <summary>
        /// 公司编码
        /// </summary>
        [FieldAttribute(Name = "公司编码", Order = 2)]
        public string Code { get; set; }

        /// <summary>
        /// 代理商编号
        /// </summary>
        [FieldAttribute(Name = "AgentCode", Order = 3, AllowDBNull = false)]
        public string AgentCode { get; set; }

        /// <summary>
        /// 代理商名称
        /// </summary>
        [FieldAttribute(Name = "AgentName", Order = 4)]
        public string AgentName { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        [FieldAttribute(Name = "CompanyName", Order = 5)]
        public string CompanyName { get; set; }

        /// <summary>
        /// 公司Logo图片Url
        /// </summary>
        [FieldAttribute(Name = "公司LogoUrl", Order = 6)]
        public string LogUrl { get; set; }

        /// <summary>
        /// 行业名称
        /// </summary>
        [FieldAttribute(Name = "行业名称", Order = 7)]
        public string DomainName { get; set; }

        /// <summary>
        /// 中文省份
        /// </summary>
        [FieldAttribute(Name = "中文省份", Order = 8)]
        public string Province { get; set; }

        /// <summary>
        /// 中文市
        /// </summary>
        [FieldAttribute(Name = "中文城市", Order = 9)]
        public string City { get; set; }

        /// <summary>
        /// 公司地址
        /// </summary>
        [FieldAttribute(Name = "Address", Order = 10)]
        public string Address { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        [FieldAttribute(Name = "ContactName", Order = 11)]
        public string ContactName { get; set; }

        /// <summary>
        /// 公司固定电话
        /// </summary>
        [FieldAttribute(Name = "电话", Order = 12)]
        public string Phone { get; set; }

        /// <summary>
        /// 超级管理员账户
        /// </summary>
        [FieldAttribute(Name = "AdminCode", Order = 13)]
        public string AdminCode { get; set; }

        /// <summary>
        /// 超级管理员密码
        /// </summary>
        [FieldAttribute(Name = "AdminPassword", Order = 14)]
        public string AdminPassword { get; set; }

        /// <summary>
        /// 授权类型
        /// </summary>
        [FieldAttribute(Name = "AuthorizeType", Order = 15)]
        public AuthorizeTypeOption AuthorizeType { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [FieldAttribute(Name = "CreateTime", Order = 16)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 修改客户时间
        /// </summary>
        [FieldAttribute(Name = "修改客户时间", Order = 17)]
        public DateTime EditTime { get; set; }

        /// <summary>
        /// 用户数量
        /// </summary>
        [FieldAttribute(Name = "用户数量", Order = 18)]
        public int UserNumber { get; set; }

        /// <summary>
        /// 授权开始时间
        /// </summary>
        [FieldAttribute(Name = "AutohrizeStartTime", Order = 19)]
        public DateTime AutohrizeStartTime { get; set; }

        /// <summary>
        /// 授权结束时间
        /// </summary>
        [FieldAttribute(Name = "AuthorizeEndTime", Order = 20)]
        public DateTime AuthorizeEndTime { get; set; }

        /// <summary>
        /// 领域码
        /// </summary>
        [FieldAttribute(Name = "域名Code", Order = 21)]
        public string DomainCode { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [FieldAttribute(Name = "备注", Order = 22)]
        public string Comment { get; set; }

        /// <summary>
        /// 服务器类型
        /// </summary>
        [FieldAttribute(Name = "服务器类型", Order = 23)]
        public ServerTypeOption ServerType { get; set; }

        /// <summary>
        /// 客服ID
        /// </summary>
        [FieldAttribute(Name = "客服编号", Order = 24)]
        public string ServiceCode { get; set; }

        /// <summary>
        /// 客服名称
        /// </summary>
        [FieldAttribute(Name = "客服名称", Order = 25)]
        public string ServiceName { get; set; }

        /// <summary>
        /// 电子邮件
        /// </summary>
        [FieldAttribute(Name = "邮箱", Order = 26)]
        public string EMail { get; set; }

        /// <summary>
        /// QQ
        /// </summary>
        [FieldAttribute(Name = "QQ", Order = 27)]
        public string QQ { get; set; }

        /// <summary>
        /// 代理用户编号
        /// </summary>
        [FieldAttribute(Name = "代理用户编号", Order = 28)]
        public string AgentUserCode { get; set; }

        /// <summary>
        /// 代理用户名称
        /// </summary>
        [FieldAttribute(Name = "代理用户名称", Order = 29)]
        public string AgentUserName { get; set; }

        /// <summary>
        /// 保护时间
        /// </summary>
        [FieldAttribute(Name = "保护时间", Order = 30)]
        public DateTime GuardTime { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        [FieldAttribute(Name = "版本号", Order = 31)]
        public int VersionNumber { get; set; }
        #endregion    
    }

    /// <summary>
    /// 公司参数
    /// </summary>
    public class CompanyParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CompanyParam()
        {
            // This constructor matches CompanyInFo's defaults for the shared fields, with two
            // exceptions. It stamps both ends of the authorization window with the current time
            // instead of leaving MinValue. It also sets DomainCode to empty text, where
            // CompanyInFo leaves it null.
            this.ID = string.Empty;
            this.Code = string.Empty;
            this.CompanyName = string.Empty;
            this.LogUrl = string.Empty;
            this.Province = string.Empty;
            this.City = string.Empty;
            this.Address = string.Empty;
            // Start and end come from separate DateTime.Now calls, so a fresh window has a length
            // of zero or a few ticks.
            this.AutohrizeStartTime = DateTime.Now;
            this.AuthorizeEndTime = DateTime.Now;
            // UserNumber starts at 0, the same value CompanyInFo gets by default.
            this.UserNumber = 0;
            this.AuthorizeType = AuthorizeTypeOption.Default;
            // AdminCode is the only administrator field in this view. CompanyParam has no password
            // property, so a CompanyParam never carries the password.
            this.AdminCode = string.Empty;
            // Base matches CompanyInFo's default, so copying between the two without setting
            // ServerType keeps Base.
            this.ServerType = ServerTypeOption.Base;
            this.DomainName = string.Empty;
            this.DomainCode = string.Empty;
        }

        /// <summary>
        /// 公司ID
        /// </summary>
        [FieldAttribute(Name = "公司ID", Order = 1)]
        public string ID { get; set; }

        /// <summary>
        /// 公司编码
        /// </summary>
        [FieldAttribute(Name = "公司编码", Order = 2)]
        public string Code { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        [FieldAttribute(Name = "CompanyName", Order = 3)]
        public string CompanyName { get; set; }

        /// <summary>
        /// 公司Logo图片Url
        /// </summary>
        [FieldAttribute(Name = "公司LogoUrl", Order = 4)]
        public string LogUrl { get; set; }

        /// <summary>
        /// 中文省份
        /// </summary>
        [FieldAttribute(Name = "中文省份", Order = 5)]
        public string Province { get; set; }

        /// <summary>
        /// 中文市
        /// </summary>
        [FieldAttribute(Name = "中文城市", Order = 6)]
        public string City { get; set; }

        /// <summary>
        /// 公司地址
        /// </summary>
        [FieldAttribute(Name = "Address", Order = 7)]
        public string Address { get; set; }

        /// <summary>
        /// 授权开始时间
        /// </summary>
        [FieldAttribute(Name = "AutohrizeStartTime", Order = 8)]
        public DateTime AutohrizeStartTime { get; set; }

        /// <summary>
        /// 授权结束时间
        /// </summary>
        [FieldAttribute(Name = "AuthorizeEndTime", Order = 9)]
        public DateTime AuthorizeEndTime { get; set; }

        /// <summary>
        /// 用户数量
        /// </summary>
        [FieldAttribute(Name = "用户数量", Order = 10)]
        public int UserNumber { get; set; }

        /// <summary>
        /// 授权类型
        /// </summary>
        [FieldAttribute(Name = "AuthorizeType", Order = 11)]
        public AuthorizeTypeOption AuthorizeType { get; set; }

        /// <summary>
        /// 管理员编号
        /// </summary>
        [FieldAttribute(Name = "管理员编号", Order = 12)]
        public string AdminCode { get; set; }

        /// <summary>
        /// 服务器类型
        /// </summary>
        [FieldAttribute(Name = "服务器类型", Order = 13)]
        public ServerTypeOption ServerType { get; set; }

        /// <summary>
        /// 行业名称
        /// </summary>
        [FieldAttribute(Name = "行业名称", Order = 14)]
        public string DomainName { get; set; }

        /// <summary>
        /// 域名Code
        /// </summary>
        [FieldAttribute(Name = "域名Code", Order = 15)]
        public string DomainCode { get; set; }
    }

    /// <summary>
    /// 公司使用信息
    /// </summary>
    public class CompanyUseInFo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CompanyUseInFo()
        {
            // Both counts are strings, so a new instance holds empty text rather than 0, and
            // consumers that need numbers must parse them.
            this.UserCount = string.Empty;
            this.SessionCount = string.Empty;
        }

        /// <summary>
        /// 用户数量
        /// </summary>
        [FieldAttribute(Name = "用户数量", Order = 1)]
        public string UserCount { get; set; }

        /// <summary>
        /// 对话次数
        /// </summary>
        [FieldAttribute(Name = "对话数量", Order = 2)]
        public string SessionCount { get; set; }
    }
}
