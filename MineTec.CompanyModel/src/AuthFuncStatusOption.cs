namespace MineTec.CompanyModel
{
    /// <summary>
    /// 功能状态
    /// </summary>
    public enum AuthFuncStatusOption
    {
        /// <summary>
        /// 功能停用
        /// </summary>
        Stop,
        /// <summary>
        /// 功能试用
        /// </summary>
        Probation,
        /// <summary>
        /// 功能授权
        /// </summary>
        Auth,
        /// <summary>
        /// 功能到期
        /// </summary>
        Expire
    }
}
