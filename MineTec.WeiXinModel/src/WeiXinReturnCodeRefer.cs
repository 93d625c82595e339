namespace MineTec.WeiXinModel
{
    /// <summary>
    /// 微信接口返回码（errcode）
    /// </summary>
    public enum WeiXinReturnCodeRefer
    {
        /// <summary>
        /// 系统繁忙
        /// </summary>
        系统错误 = -1,
        /// <summary>
        /// 请求成功
        /// </summary>
        请求成功 = 0
    }
}
