namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 会话类型
    /// </summary>
    public enum SessionTypeOption
    {
        /// <summary>
        /// 默认未知
        /// </summary>
        Default,
        /// <summary>
        /// 微信客户 微信订阅号
        /// </summary>
        WeiXin,
        /// <summary>
        /// 微信web客户 微信服务号
        /// </summary>
        WeiXinWebApp,
        /// <summary>
        /// QQ客户
        /// </summary>
        QQ,
        /// <summary>
        /// Web客户
        /// </summary>
        Web,
        /// <summary>
        /// App客服
        /// </summary>
        App,
        /// <summary>
        /// 小程序
        /// </summary>
        SmallApp,
        /// <summary>
        /// 小程序插件
        /// </summary>
        SmallAppPlugin,
        /// <summary>
        /// 互动平台客户（未关注）
        /// </summary>
        Interact,
        /// <summary>
        /// 邮件客户
        /// </summary>
        Email,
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
