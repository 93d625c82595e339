namespace MineTec.CompanyModel
{
    /// <summary>
    /// 企业用户关闭会话通知类型
    /// </summary>
    public enum UserFriendlyTypeOption
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default,
        /// <summary>
        /// 所有人
        /// </summary>
        All,
        /// <summary>
        /// 本职员工
        /// </summary>
        Duty,
        /// <summary>
        /// 部门员工
        /// </summary>
        Department
    }
}
