/*
 * Stores one WeChat public account configuration as a table row keyed by ID. The row holds account
 * identity, status enums, domain codes, error details, authorization times, editor information,
 * flags and follower counts. TableTemplate, the DbTableSet attribute and the Field attributes map
 * it to storage. The constructor gives most columns a starting value, and ToString shows the
 * account by its display name.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.CompanyModel.ParamModel
{
    /// <summary>
    ///     微信公众号配置
    /// </summary>
    [DbTableSet(8)]
    public class WeiXinMPConfigInFo: TableTemplate
    {
        /// <summary>
        /// Sets starting values for a new configuration. CompanyID is not among them, so it stays
        /// null until assigned.
        /// </summary>
        public WeiXinMPConfigInFo()
        {
            ID = string.Empty;
            AppID = string.Empty;
            Code = string.Empty;
            Name = string.Empty;
            // A new account starts with an Unknown type and a Default status until the account's
            // actual details are written in.
            WeiXinMPType = WeiXinMPConfigTypeOption.Unknown;
            WeiXinMPStatus = WeiXinMPStatusConfigOption.Default;
            AgentCode = string.Empty;
            // DomainCode and WebAppDomainCode both start empty. That is the state their property
            // comments describe as falling back, first to the account's domain and then to the
            // company's, until a code is set.
            DomainCode = string.Empty;
            WebAppDomainCode = string.Empty;
            // ErrorCode and ErrorMsg start empty, and neither is cleared again by this class.
            ErrorCode = string.Empty;
            ErrorMsg = string.Empty;
            // StartTime and EndTime are read from the clock one after the other, so a new
            // configuration has an authorization window of zero length until real times are
            // assigned.
            StartTime = DateTime.Now;
            EndTime = DateTime.Now;
            EditUserID = string.Empty;
            EditUserName = string.Empty;
            // Records the local construction time as the edit time. Code that saves an edit sets
            // it again, together with EditUserID and EditUserName.
            EditTime = DateTime.Now;
            OpenAuth = false;
            Token = string.Empty;
            LogoUrl = string.Empty;
            TenPayStatus = false;
            // A new account starts as Authorized in WeiXinAppStatus, while WeiXinMPStatus starts
            // at Default. The two enums are separate columns.
            WeiXinAppStatus = WeiXinAppStatusOption.Authorized;
            // The follower counts start at zero and change only when a caller writes new totals.
            SubscribeTotal = 0;
            UnsubscribeTotal = 0;
            // Three is the starting retention period, in the months unit given on HistorySaveTime.
            HistorySaveTime = 3;
            // False means a new account does not limit the visitor display to visitors who have
            // spoken.
            GuestSpeak = false;
        }
        #region 属性

        /// <summary>
        ///     微信公众号配置编号
        /// </summary>
        [Field(Name = "微信公众号配置编号", Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        ///     公司ID
        /// </summary>
        [Field(Name = "公司ID", Order = 2)]
        public string CompanyID { get; set; }

        /// <summary>
        ///     AppID
        /// </summary>
        [Field(Name = "AppID", Order = 3)]
        public string AppID { get; set; }

        /// <summary>
        ///     微信公众号
        /// </summary>
        [Field(Name = "微信公众号", Order = 4)]
        public string Code { get; set; }

        /// <summary>
        ///     公众号名称
        /// </summary>
        [Field(Name = "公众号名称", Order = 5)]
        public string Name { get; set; }

        /// <summary>
        ///     公众号类型
        /// </summary>
        [Field(Name = "公众号类型", Order = 6)]
        public WeiXinMPConfigTypeOption WeiXinMPType { get; set; }

        /// <summary>
        ///     公众号状态
        /// </summary>
        [Field(Name = "公众号状态", Order = 7)]
        public WeiXinMPStatusConfigOption WeiXinMPStatus { get; set; }

        /// <summary>
        ///     代理商编号
        /// </summary>
        [Field(Name = "代理商编号", Order = 8)]
        public string AgentCode { get; set; }

        /// <summary>
        ///     域名Code(为空时，使用公司域名Code)
        /// </summary>
        [Field(Name = "域名编号", Order = 9)]
        public string DomainCode { get; set; }

        /// <summary>
        ///     域名Code(Web应用域名Code为空时，使用公众号域名Code，公众号域名Code为空时，使用公司域名Code)
        /// </summary>
        [Field(Name = "WebApp域名编号", Order = 10)]
        public string WebAppDomainCode { get; set; }

        /// <summary>
        ///     错误编号
        /// </summary>
        [Field(Name = "错误编号", Order = 11)]
        public string ErrorCode { get; set; }

        /// <summary>
        ///     错误消息
        /// </summary>
        [Field(Name = "错误消息", Order = 12)]
        public string ErrorMsg { get; set; }

        /// <summary>
        ///     授权开始时间
        /// </summary>
        [Field(Name = "授权开始时间", Order = 13)]
        public DateTime StartTime { get; set; }

        /// <summary>
        ///     结束时间
        /// </summary>
        [Field(Name = "结束时间", Order = 14)]
        public DateTime EndTime { get; set; }

        /// <summary>
        ///     编辑人
        /// </summary>
        [Field(Name = "EditUserID", Order = 15)]
        public string EditUserID { get; set; }

        /// <summary>
        /// EditUserName
        /// </summary>
        [Field(Name = "EditUserName", Order = 16)]
        public string EditUserName { get; set; }

        /// <summary>
        ///     编辑时间
        /// </summary>
        [Field(Name = "编辑时间", Order = 17)]
        public DateTime EditTime { get; set; }

        /// <summary>
        ///     开放授权
        /// </summary>
        [Field(Name = "开放授权", Order = 18)]
        public bool OpenAuth { get; set; }

        /// <summary>
        ///     令牌(生成的令牌，一大串英文数字)
        /// </summary>
        [Field(Name = "令牌", Order = 19)]
        public string Token { get; set; }

        /// <summary>
        ///     图标
        /// </summary>
        [Field(Name = "图标", Order = 20)]
        public string LogoUrl { get; set; }

        /// <summary>
        ///     是否启用微信支付API
        /// </summary>
        [Field(Name = "微信支付", Order = 21)]
        public bool TenPayStatus { get; set; }

        /// <summary>
        ///     微信App状态
        /// </summary>
        [Field(Name = "微信App状态", Order = 22)]
        public WeiXinAppStatusOption WeiXinAppStatus { get; set; }

        /// <summary>
        ///     关注粉丝数量
        /// </summary>
        [Field(Name = "关注粉丝数量", Order = 23)]
        public int SubscribeTotal { get; set; }

        /// <summary>
        ///     取消关注粉丝数量
        /// </summary>
        [Field(Name = "取消关注粉丝数量", Order = 24)]
        public int UnsubscribeTotal { get; set; }

        /// <summary>
        ///     历史访问记录保留时间(月)
        /// </summary>
        [Field(Name = "历史记录保留时间", Order = 25)]
        public int HistorySaveTime { get; set; }

        /// <summary>
        ///     只显示说话的访客
        /// </summary>
        [Field(Name = "只显示说话的访客", Order = 26)]
        public bool GuestSpeak { get; set; }
        #endregion

        #region 方法

        /// <summary>
        ///     类型说明
        /// </summary>
        public override string ToString()
        {
            // Lets the configuration appear by its display name in lists and logs. A new instance
            // returns an empty string here, and it returns null only if Name has been set to null.
            return Name;
        }

        #endregion
    }
}
