namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 访客类型选项
    /// </summary>
    public enum GuestTypeOption
    {
        /// <summary>
        /// 默认之前默认
        /// </summary>
        Default,
        /// <summary>
        /// 微信客户
        /// </summary>
        WeiXin,
        /// <summary>
        /// 微信Web客户
        /// </summary>
        WeiXinWeb,
        /// <summary>
        /// QQ客户
        /// </summary>
        QQ,
        /// <summary>
        /// Web客户
        /// </summary>
        Web,
        /// <summary>
        /// APP客户
        /// </summary>
        App,
        /// <summary>
        /// 小程序
        /// </summary>
        SmallApp,
        /// <summary>
        /// 邮件客户
        /// </summary>
        Email,
        /// <summary>
        /// 互动平台客户
        /// </summary>
        Interact,
        /// <summary>
        /// 公共电话客户
        /// </summary>
        PublicTelephone,
        /// <summary>
        /// 短信客户
        /// </summary>
        Short
    }
}
