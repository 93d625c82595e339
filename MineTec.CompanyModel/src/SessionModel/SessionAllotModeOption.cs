namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 会话分配模式选项
    /// </summary>
    public enum SessionAllotModeOption
    {
        /// <summary>
        /// 不开启自动分配
        /// </summary>
        NotAutoAllot,
        /// <summary>
        /// 负载平衡分配法
        /// </summary>
        AverageAllot,
        /// <summary>
        /// 轮询分配法
        /// </summary>
        PollingAllot,
        /// <summary>
        /// 优先权分配法
        /// </summary>
        PrionrityAllot,
        /// <summary>
        /// 每日平均分配法
        /// </summary>
        DayAverageAllot
    }
}
