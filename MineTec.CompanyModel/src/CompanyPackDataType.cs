namespace MineTec.CompanyModel
{
    /// <summary>
    /// 企业数据包类型
    /// </summary>
    public enum CompanyPackDataType
    {
        /// <summary>
        /// 企业信息类型
        /// </summary>
        CompanyInfo,
        /// <summary>
        /// 企业会话信息类型
        /// </summary>
        SessionInfo,
        /// <summary>
        /// 企业用户在线信息类型
        /// </summary>
        OnlineUserInfo,
        /// <summary>
        /// 企业用户会话统计信息类型
        /// </summary>
        UserSessionStatisticsInfo,
        /// <summary>
        /// 企业近期联系会话信息类型
        /// </summary>
        RecentContactInfo,
        /// <summary>
        /// 企业应用会话统计信息类型
        /// </summary>
        AppSessionStatisticsInfo,
        /// <summary>
        /// 企业会话广播信息类型
        /// </summary>
        BroadcastMessageInfo
    }
}
