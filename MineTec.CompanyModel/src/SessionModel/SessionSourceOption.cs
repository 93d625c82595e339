namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 会话来源方式
    /// </summary>
    public enum SessionSourceOption
    {
        Unknown,
        ClientOpenSession,
        UserOpenSession,
        /// <summary>
        /// 系统开启会话（电商发货单要推送WMS）
        /// </summary>
        SystemOpenSession,       
        AutoInviteGuestSession,
        /// <summary>
        /// 强制天邀
        /// </summary>
        CoerceInviteGuestSession,
        /// <summary>
        /// 群发开启
        /// </summary>
        MassInviteGuestSession      
    }
}
