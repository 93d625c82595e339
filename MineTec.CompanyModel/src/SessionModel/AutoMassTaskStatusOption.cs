namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 自定义群发状态选项
    /// </summary>
    public enum AutoMassTaskStatusOption
    {
        /// <summary>
        /// 丢失
        /// </summary>
        Loser = -1,
        /// <summary>
        /// 发送
        /// </summary>
        Sending = 0,
        /// <summary>
        /// 成功
        /// </summary>
        Ok = 1,
        /// <summary>
        /// 等待
        /// </summary>
        Wait = 2,
        /// <summary>
        /// 停止
        /// </summary>
        Stop = 3
    }
}
