namespace MineTec.CompanyModel
{
    /// <summary>
    /// 服务类型
    /// </summary>
    public enum ServiceTypeOption
    {
        /// <summary>
        /// 系统未知
        /// </summary>
        UN,
        /// <summary>
        /// 核心管理服务
        /// </summary>
        MS,
        /// <summary>
        /// 核心数据撷取服务
        /// </summary>
        AW,
        /// <summary>
        /// 企业核心服务
        /// </summary>
        CS,
        /// <summary>
        /// 企业Web服务
        /// </summary>
        CW,
        /// <summary>
        /// 企业微信订阅号核心服务
        /// </summary>
        WXS,
        /// <summary>
        /// 企业微信订阅号Web服务
        /// </summary>
        WXW,
        /// <summary>
        /// 企业微信Web应用服务
        /// </summary>
        WXWA,
        /// <summary>
        /// 报表核心服务
        /// </summary>
        RS,
        /// <summary>
        /// 报表Web报表服务
        /// </summary>
        RW,
        /// <summary>
        /// 企业微信服务号核心服务
        /// </summary>
        WXPS,
        /// <summary>
        /// 企业微信服务号Web服务
        /// </summary>
        WXPW,
        /// <summary>
        /// 企业微信小程序核心服务
        /// </summary>
        WXAS,
        /// <summary>
        /// 客户端核心服务
        /// </summary>
        CAS,
        /// <summary>
        /// 短信核心服务
        /// </summary>
        SMS,
        /// <summary>
        /// 企业微信聊天记录Web应用服务
        /// </summary>
        WXPA,
        /// <summary>
        /// 分享服务器
        /// </summary>
        SAPS,
        /// <summary>
        /// 电商核心服务
        /// </summary>
        AS,
        /// <summary>
        /// 微商城Web服务
        /// </summary>
        WCS,
        /// <summary>
        /// 电话坐席服务
        /// </summary>
        TelephoneStation
    }
}
