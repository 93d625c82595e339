/*
 * Holds an encrypted push body as two strings, the platform app ID and the encrypted payload; it
 * has no base class, and the constructor only sets both to empty so neither is null when first
 * read.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 加密的接收消息体
    /// <summary>
    /// 加密的接收消息体
    /// </summary>
    public class ReceiveComponentEventEncryptModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveComponentEventEncryptModel()
        {
            AppId = string.Empty;
            Encrypt = string.Empty;
        }

        /// <summary>
        /// 第三方平台 appid
        /// </summary>
        [FieldAttribute(Name = "AppID", Order = 1)]
        public string AppId { get; set; }

        /// <summary>
        /// 加密内容
        /// </summary>
        [FieldAttribute(Name = "Encrypt", Order = 2)]
        public string Encrypt { get; set; }
    }
    #endregion
}
