namespace MineTec.WeiXinModel.TenPayModel
{
    public enum WXRedPackResultTypeOption
    {
        GROUP,
        NORMAL
    }
    public enum WXRedPackResultStatusOption
    {
        /// <summary>
        /// 发放中
        /// </summary>
        SENDING,
        /// <summary>
        /// 已发放待领取
        /// </summary>
        SENT,
        /// <summary>
        ///发放失败
        /// </summary>
        FAILED,
        /// <summary>
        /// 已领取
        /// </summary>
        RECEIVED,
        /// <summary>
        /// 已退款 
        /// </summary>
        REFUND
    }
    public enum WXRedPackResultSendTypeOption
    {
        API,
        UPLOAD,
        ACTIVITY
    }
    
}
