namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 会话类型状态
    /// </summary>
    public enum SessionTypeStatusOption
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default,
        /// <summary>
        /// 分享
        /// </summary>
        Share,
        /// <summary>
        /// 自己的
        /// </summary>
        Own
    }
}
