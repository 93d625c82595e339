namespace MineTec.CompanyModel
{
    /// <summary>
    /// 授权服务类型(服务授权用)
    /// </summary>
    public enum AuthorizeTypeOption
    {
        /// <summary>
        /// 默认之前授权
        /// </summary>
        Default,
        /// <summary>
        /// 试用(自动激活)
        /// </summary>
        Probation,
        /// <summary>
        /// 正式授权(自动激活)
        /// </summary>
        Official,
        /// <summary>
        /// 停用
        /// </summary>
        Stop,
        /// <summary>
        /// 审批
        /// </summary>
        Check,
        /// <summary>
        /// 审批通过
        /// </summary>
        CheckOk,
        /// <summary>
        /// 审批未通过
        /// </summary>
        CheckNo,
        /// <summary>
        /// 升级迁移授权
        /// </summary>
        Migration,
        /// <summary>
        /// 授权到期
        /// </summary>
        Expire
    }
}
