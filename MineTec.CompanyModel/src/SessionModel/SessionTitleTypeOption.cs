namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 会话标题状态类型选项
    /// </summary>
    public enum SessionTitleTypeOption
    {


        /// <summary>
        /// 分享
        /// </summary>
        Share,
        /// <summary>
        /// 关闭会话
        /// </summary>
        CloseSession,
        /// <summary>
        /// 退回会话
        /// </summary>
        BackSession,
        /// <summary>
        /// 转交会话
        /// </summary>
        TransferSession,
        /// <summary>
        /// 会话备注
        /// </summary>
        SessionRemark,
        /// <summary>
        /// 用户状态备注
        /// </summary>
        UserStatusRemark,
    }
}
