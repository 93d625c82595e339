using WeldeRio.Utility;

namespace MineTec.WeiXinModel
{
    /// <summary>
    /// 微信数据签名类型
    /// </summary>
    [EnumTypeOptionAttribute("WeiXinDataSignType")]
    public enum WeiXinDataSignTypeOption
    {
        /// <summary>
        /// 明文模式
        /// </summary>
        PlainText = 0,

        /// <summary>
        /// 兼容模式
        /// </summary>
        Compatible = 1,

        /// <summary>
        /// 加密模式
        /// </summary>
        Encryption = 2
    }
}
