namespace MineTec.CompanyModel.ParamModel
{
    /// <summary>
    /// 微信公众平台类型
    /// </summary>
    public enum WeiXinMPConfigTypeOption
    {
        /// <summary>
        /// 未知类型
        /// </summary>
        Unknown,
        /// <summary>
        /// 认证订阅号
        /// </summary>
        SubscribeCertified,
        /// <summary>
        /// 认证服务号
        /// </summary>
        ServeCertified,
        /// <summary>
        /// 商户
        /// </summary>
        Business,
        /// <summary>
        /// 未认证订阅号
        /// </summary>
        Subscribe,
        /// <summary>
        /// 未认证服务号
        /// </summary>
        Serve,
        /// <summary>
        /// 新版小程序（需要有原来的AppCode）
        /// </summary>
        SmallApp,
        /// <summary>
        /// 企业微信
        /// </summary>
        EnterpriseWeiXin,
        /// <summary>
        /// QQ公众号
        /// </summary>
        QQ
    }
}
