namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 会话状态
    /// </summary>
    public enum SessionStatusOption
    {
        Default,
        /// <summary>
        /// 访客请求接入
        /// </summary>
        NewClient,
        /// <summary>
        /// 会话建立
        /// </summary>
        NewSession,
        /// <summary>
        /// 新消息
        /// </summary>
        NewMessage,
        /// <summary>
        /// 会话转交
        /// </summary>
        TransferSession,
        /// <summary>
        /// 会话退回
        /// </summary>
        BackSession,
        /// <summary>
        /// 企业用户关闭会话
        /// </summary>
        UserCloseSession,
        /// <summary>
        /// 访客关闭会话
        /// </summary>
        ClientCloseSession,
        /// <summary>
        /// 系统自动关闭会话
        /// </summary>
        AutoCloseSession,
        /// <summary>
        /// 企业用户接待
        /// </summary>
        UserReception,
        /// <summary>
        /// 企业用户旁听
        /// </summary>
        OnlyAccess,
        /// <summary>
        /// 自动分配
        /// </summary>
        AutoAllot,
        /// <summary>
        /// 离线留言
        /// </summary>
        LeaveSession,
        /// <summary>
        /// 屏蔽用户会话
        /// </summary>
        BlockSession
    }
}
