namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 群发（广播）状态
    /// </summary>
    public enum SendBroadcastStatusOption
    {
        /// <summary>
        /// 等待（群发）
        /// </summary>
        Wait,
        /// <summary>
        /// 发送（群发）
        /// </summary>
        Sending,
        /// <summary>
        /// 成功（群发）
        /// </summary>
        Ok,
        /// <summary>
        /// 丢失（群发）
        /// </summary>
        Lose
    }
}
