namespace MineTec.CompanyModel.ParamModel
{
    /// <summary>
    /// （第三方平台代微信公众帐号托管）微信应用状态
    /// </summary>
    public enum WeiXinAppStatusOption
    {
        /// <summary>
        /// 已授权
        /// </summary>
        Authorized,
        /// <summary>
        /// 开通
        /// </summary>
        Open,
        /// <summary>
        /// 关闭
        /// </summary>
        Close,
        /// <summary>
        /// 审核失败
        /// </summary>
        AuditFailed,
        /// <summary>
        /// 审核中
        /// </summary>
        Auditing,
        /// <summary>
        /// 未授权
        /// </summary>
        Unauthorize,
        /// <summary>
        /// 授权失败
        /// </summary>
        Error,
        /// <summary>
        /// 取消授权
        /// </summary>
        CancelAuth
    }
}
