namespace MineTec.CommunicationBLL.Model
{
    /// <summary>
    /// 图片下载方式
    /// </summary>
    public enum ImageDownloadType
    {
        /// <summary>
        /// 微信服务器
        /// </summary>
        WeixinServer = 0,

        /// <summary>
        /// 自有服务器
        /// </summary>
        DZServer = 1,

        /// <summary>
        /// 互动平台服务
        /// </summary>
        InteractionPlatform
    }
}
