namespace MineTec.CompanyModel
{
    /// <summary>
    /// 用户在线状态
    /// </summary>
    public enum UserOnlineStatusOption
    {
        /// <summary>
        /// 默认状态
        /// </summary>
        Default,
        /// <summary>
        /// 登录
        /// </summary>
        Login,
        /// <summary>
        /// 单点登录
        /// </summary>
        SingleLogin,
        /// <summary>
        /// 在线
        /// </summary>
        OnLine,
        /// <summary>
        /// 忙碌
        /// </summary>
        Busy,
        /// <summary>
        /// 登出
        /// </summary>
        Logout,
        /// <summary>
        /// 离开
        /// </summary>
        Out,
        /// <summary>
        /// 离线
        /// </summary>
        OffLine,
        /// <summary>
        /// 强制离线
        /// </summary>
        ForceOffLine,
        /// <summary>
        /// 自动离线
        /// </summary>
        AutoOffLine,
        /// <summary>
        /// 管理员强制离线
        /// </summary>
        AdminForceOffLine,
        /// <summary>
        /// 免登自动登录
        /// </summary>
        AutoLogin,
        /// <summary>
        /// 微信登录
        /// </summary>
        WeiXinLogin
    }
}
