namespace MineTec.CompanyModel
{
    /// <summary>
    ///授权登录方式
    /// </summary>
    public enum AuthorizeLoginTypeOption
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default,
        /// <summary>
        /// 全部
        /// </summary>
        All,
        /// <summary>
        /// IP
        /// </summary>
        IP,
        /// <summary>
        /// MAC
        /// </summary>
        Mac
    }
}
