namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 会话自动邀请状态
    /// </summary>
    public enum AutoInviteGuestStatusOption
    {
        /// <summary>
        /// 等待
        /// </summary>
        Wait,
        /// <summary>
        /// （自动邀请）发送
        /// </summary>
        Sending,
        /// <summary>
        /// 成功
        /// </summary>
        Ok,
        /// <summary>
        /// 丢失
        /// </summary>
        Lose,
        /// <summary>
        /// （自动邀请）取消
        /// </summary>
        Cancel,
        /// <summary>
        /// 过期
        /// </summary>
        Expire
    }
}
