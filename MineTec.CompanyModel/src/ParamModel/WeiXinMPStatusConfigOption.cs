namespace MineTec.CompanyModel.ParamModel
{
    /// <summary>
    /// 微信公众平台应用状态
    /// </summary>
    public enum WeiXinMPStatusConfigOption
    {
        /// <summary>
        /// 默认之前保留
        /// </summary>
        Default,
        /// <summary>
        /// 过期
        /// </summary>
        Expire,
        /// <summary>
        /// 停止
        /// </summary>
        Stop,
        /// <summary>
        /// 开通
        /// </summary>
        Open,
        /// <summary>
        /// 配置错误
        /// </summary>
        ConfigError,
        /// <summary>
        /// 取消授权
        /// </summary>
        CannelAuth,
        /// <summary>
        /// 未生效
        /// </summary>
        NotActive
    }
}
