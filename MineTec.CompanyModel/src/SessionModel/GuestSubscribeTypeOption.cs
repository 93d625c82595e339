namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 和访客的接触方式
    /// </summary>
    public enum GuestSubscribeTypeOption
    {
        /// <summary>
        /// 没有接触
        /// </summary>
        NoSubscribe,
        /// <summary>
        /// 员工订阅
        /// </summary>
        UserSubscribe,
        /// <summary>
        /// 访客订阅
        /// </summary>
        GuestSubscribe,
        /// <summary>
        /// 访客电话（小程序）
        /// </summary>
        GuestCall,
        /// <summary>
        /// 访客留言（小程序）
        /// </summary>
        GuestMessage,
        /// <summary>
        /// 都接触过
        /// </summary>
        All,
        /// <summary>
        /// 错失客户
        /// </summary>
        MissGuest,
        /// <summary>
        /// 天邀
        /// </summary>
        InviteGuest,
        /// <summary>
        /// 自动未联系
        /// </summary>
        NotSubscribe
    }
}
