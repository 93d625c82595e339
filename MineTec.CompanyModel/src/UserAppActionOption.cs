namespace MineTec.CompanyModel
{
    /// <summary>
    /// 企业员工应用动作选项
    /// </summary>
    public enum UserAppActionOption
    {
        /// <summary>
        /// 其它动作
        /// </summary>
        Other,
        /// <summary>
        /// 设置动作
        /// </summary>
        Setting,
        /// <summary>
        /// 会话动作
        /// </summary>
        Session,
        /// <summary>
        /// 企业动作
        /// </summary>
        CompanyAction,
        /// <summary>
        /// 微信动作
        /// </summary>
        WeiXinAction
    }
}
