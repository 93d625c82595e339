/*
 * Holds one official account's persisted record, with the credentials, merchant keys, status,
 * authorization tokens, counters and display settings. It is stored through TableTemplate in the
 * MasterWrite database mode, with AppID as the primary key and field orders running from 1 to 32
 * without gaps. The constructor gives every property a starting value, so a fresh instance has no
 * null strings and carries current local timestamps. The four enums after the class supply the
 * create mode, service type, status and verify type that the record stores.
 */
using MineTec.WeiXinModel.ComponentModel;
using MineTec.WeiXinModel.EnumOption;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
using System;
using System.Security.Permissions;


namespace MineTec.WeiXinModel.MasterModel
{
    /// <summary>
    /// 微信公众平台对象
    /// </summary>
    [DbTableSetAttribute(DbModeOption.MasterWrite)]
    public class WeiXinMPInFo : TableTemplate
    {
        /// <summary>
        /// 微信公众平台对象
        /// </summary>
        public WeiXinMPInFo()
            : base()
        {
            // Every string starts as string.Empty rather than null; AppID, the primary key, stays
            // empty until it is assigned.
            AppID = string.Empty;
            AppSecret = string.Empty;
            Token = string.Empty;
            CompanyID = string.Empty;
            Name = string.Empty;
            EncodingAESKey = string.Empty;
            // A new account defaults to Service (2), not the enum's zero member Unknown, while
            // VerifyType does fall back to its zero member Unknown.
            ServiceType = WeiXinMPServiceTypeOption.Service;
            VerifyType = WeiXinMPVerifyTypeOption.Unknown;
            WeiXinMPCode = string.Empty;
            MCHID = string.Empty;
            MCHKey = string.Empty;
            // Status starts at Default (0), which is separate from the numeric StatusCode set a
            // few lines below.
            Status = WeiXinMPStatusOption.Default;
            LogoUrl = string.Empty;
            // CreateMode starts as UserCreate; OpenCreate is its only other value, which matches
            // the [0,1] range in the property summary.
            CreateMode = WeiXinMPCreateModeOption.UserCreate;
            HandlerModuleCode = string.Empty;
            WeiXinID = string.Empty;
            QrcodeUrl = string.Empty;
            // CreateTime, AuthTime, EditTime and LastSyncTime each read DateTime.Now on their own,
            // in local time, so the four can differ by a few ticks.
            CreateTime = DateTime.Now;
            CreateUserID = string.Empty;
            // StatusCode is a plain int, independent of the Status enum, and starts at 0 together
            // with an empty StatusMessage.
            StatusCode = 0;
            StatusMessage = string.Empty;
            WebAppDomainCode = string.Empty;
            RefreshToken = string.Empty;
            WeiXinConfigID = string.Empty;
            SyncToken = string.Empty;
            AuthTime = DateTime.Now;
            EditTime = DateTime.Now;
            // Both follower counters start at zero; they are plain ints, and nothing here bounds
            // them or keeps them consistent with each other.
            SubscribeTotal = 0;
            UnsubscribeTotal = 0;
            LastSyncTime = DateTime.Now;
            // HistorySaveTime defaults to 3, the only non-zero number the constructor assigns.
            HistorySaveTime = 3;
            // GuestSpeak starts false, so by default the setting to show only visitors who have
            // spoken is off.
            GuestSpeak = false;
        }

        /// <summary>
        /// AppID
        /// </summary>
        [PrimaryKeyAttribute]
        [FieldAttribute(Name = "AppID", Order = 1)]
        public string AppID { get; set; }

        /// <summary>
        /// AppSecret
        /// </summary>
        [FieldAttribute(Name = "AppSecret", Order = 2)]
        public string AppSecret { get; set; }

        /// <summary>
        /// Token
        /// </summary>
        [FieldAttribute(Name = "Token", Order = 3)]
        public string Token { get; set; }

        /// <summary>
        /// 公司编号
        /// </summary>
        [FieldAttribute(Name = "公司编号", Order = 4)]
        public string CompanyID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [FieldAttribute(Name = "名称", Order = 5)]
        public string Name { get; set; }

        /// <summary>
        /// EncodingAESKey
        /// </summary>
        [FieldAttribute(Name = "EncodingAESKey", Order = 6)]
        public string EncodingAESKey { get; set; }

        /// <summary>
        /// 微信用户名
        /// </summary>
        [FieldAttribute(Name = "微信用户名", Order = 7)]
        public WeiXinMPServiceTypeOption ServiceType { get; set; }

        /// <summary>
        /// 公众号类型
        /// </summary>
        [FieldAttribute(Name = "公众号类型", Order = 8)]
        public WeiXinMPVerifyTypeOption VerifyType { get; set; }

        /// <summary>
        /// 微信公众号
        /// </summary>
        [FieldAttribute(Name = "微信公众号", Order = 9)]
        public string WeiXinMPCode { get; set; }

        /// <summary>
        /// 商户ID
        /// </summary>
        [FieldAttribute(Name = "商户ID", Order = 10)]
        public string MCHID { get; set; }

        /// <summary>
        /// 商户密钥
        /// </summary>
        [FieldAttribute(Name = "商户密钥", Order = 11)]
        public string MCHKey { get; set; }

        /// <summary>
        /// 微信公众号状态
        /// </summary>
        [FieldAttribute(Name = "微信公众号状态", Order = 12)]
        public WeiXinMPStatusOption Status { get; set; }

        /// <summary>
        /// 微信公众号图标地址
        /// </summary>
        [FieldAttribute(Name = "微信公众号图标地址", Order = 13)]
        public string LogoUrl { get; set; }

        /// <summary>
        /// 建立模式
        /// [0,1]
        /// </summary>
        [FieldAttribute(Name = "建立模式", Order = 14)]
        public WeiXinMPCreateModeOption CreateMode { get; set; }

        /// <summary>
        /// 处理模块Code
        /// </summary>
        [FieldAttribute(Name = "处理模块Code", Order = 15)]
        public string HandlerModuleCode { get; set; }

        /// <summary>
        /// 原始ID
        /// </summary>
        [FieldAttribute(Name = "原始ID", Order = 16)]
        public string WeiXinID { get; set; }

        /// <summary>
        /// 二维码
        /// </summary>
        [FieldAttribute(Name = "二维码", Order = 17)]
        public string QrcodeUrl { get; set; }

        /// <summary>
        /// 建立时间
        /// </summary>
        [FieldAttribute(Name = "建立时间", Order = 18)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 建立人ID
        /// </summary>
        [FieldAttribute(Name = "建立人ID", Order = 19)]
        public string CreateUserID { get; set; }

        /// <summary>
        /// 状态编号
        /// </summary>
        [FieldAttribute(Name = "状态编号", Order = 20)]
        public int StatusCode { get; set; }

        /// <summary>
        /// 状态信息
        /// </summary>
        [FieldAttribute(Name = "状态信息", Order = 21)]
        public string StatusMessage { get; set; }

        /// <summary>
        /// WebApp域名Code
        /// </summary>
        [FieldAttribute(Name = "WebApp域名Code", Order = 22)]
        public string WebAppDomainCode { get; set; }

        /// <summary>
        /// 刷新令牌
        /// </summary>
        [FieldAttribute(Name = "刷新令牌", Order = 23)]
        public string RefreshToken { get; set; }

        /// <summary>
        /// 微信ID
        /// </summary>
        [FieldAttribute(Name = "微信ID", Order = 24)]
        public string WeiXinConfigID { get; set; }

        /// <summary>
        /// 同步令牌
        /// </summary>
        [FieldAttribute(Name = "同步令牌", Order = 25)]
        public string SyncToken { get; set; }

        /// <summary>
        /// 授权时间
        /// </summary>
        [FieldAttribute(Name = "授权时间", Order = 26)]
        public DateTime AuthTime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [FieldAttribute(Name = "修改时间", Order = 27)]
        public DateTime EditTime { get; set; }

        /// <summary>
        /// 关注粉丝数量
        /// </summary>
        [FieldAttribute(Name = "关注粉丝数量", Order = 28)]
        public int SubscribeTotal { get; set; }

        /// <summary>
        /// 取消关注粉丝数量
        /// </summary>
        [FieldAttribute(Name = "取消关注粉丝数量", Order = 29)]
        public int UnsubscribeTotal { get; set; }

        /// <summary>
        /// 最后同步时间
        /// </summary>
        [FieldAttribute(Name = "最后同步时间", Order = 30)]
        public DateTime LastSyncTime { get; set; }

        /// <summary>
        /// 历史文件保存时间
        /// </summary>
        [FieldAttribute(Name = "历史文件保存时间", Order = 31)]
        public int HistorySaveTime { get; set; }

        /// <summary>
        /// 只显示说话的访客
        /// </summary>
        [FieldAttribute(Name = "只显示说话的访客", Order = 32)]
        public bool GuestSpeak { get; set; }
    }

    /// <summary>
    /// 微信公众平台建立模式
    /// </summary>
    public enum WeiXinMPCreateModeOption
    {
        /// <summary>
        /// UserCreate = 0 is the value the constructor assigns; these two members are the whole
        /// [0,1] range noted on CreateMode.
        /// </summary>
        UserCreate = 0,
        OpenCreate = 1,
    }

    /// <summary>
    /// 微信公众平台服务类型
    /// </summary>
    public enum WeiXinMPServiceTypeOption
    {
        /// <summary>
        /// Unknown takes 0, but WeiXinMPInFo's constructor sets Service (2) explicitly, so Unknown
        /// appears only when it is assigned or loaded that way.
        /// </summary>
        Unknown = 0,
        Subscribe = 1,
        Service = 2,
        SmallApp = 3
    }

    /// <summary>
    /// 微信公众平台状态
    /// </summary>
    public enum WeiXinMPStatusOption
    {
        /// <summary>
        /// Default (0) is the constructor's starting value; the nine members after it are distinct
        /// states stored in the Status column.
        /// </summary>
        Default = 0,
        Stop = 1,
        Open = 2,
        CannelAuth = 3,
        AppSecretError = 4,
        WeiXinMPParamError = 5,
        AppIDError = 6,
        AppRefreshTokenError = 7,
        NotActive = 8,
        Expire = 9,
    }

    /// <summary>
    /// 微信公众平台认证类型
    /// </summary>
    public enum WeiXinMPVerifyTypeOption
    {
        /// <summary>
        /// Members 4 to 6 repeat the platform names of members 1 to 3 with a NotName suffix;
        /// Unknown (0) is VerifyType's constructor default.
        /// </summary>
        Unknown = 0,
        WeiXinCertified = 1,
        XinLangWeiBoCertified = 2,
        TenXunWeiBoCertified = 3,
        WeiXinCertifiedNotName = 4,
        XinLangWeiBoCertifiedNotName = 5,
        TenXunWeiBoCertifiedNotName = 6
    }
}
