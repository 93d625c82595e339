namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 微信广播（群发）类型
    /// </summary>
    public enum SendBroadcastTypeOption
    {
        /// <summary>
        /// 全部订阅
        /// </summary>
        All,
        /// <summary>
        /// 订阅
        /// </summary>
        Subscribe,
        /// <summary>
        /// 取消订阅
        /// </summary>
        Unsubscribe
    }
}
