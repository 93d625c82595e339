/*
 * Holds the four parts of an encrypted reply as strings: the encrypted content, its signature, a
 * timestamp and a nonce.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ResponseMessageModel
{
    /// <summary>
    /// 发送的加密消息
    /// </summary>
    public class ResponseMessageEncryptModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ResponseMessageEncryptModel()
        {
            Encrypt = string.Empty;
            MsgSignature = string.Empty;
            // Each part starts as an empty string. The timestamp is stored as text, not as a
            // number or DateTime.
            TimeStamp = string.Empty;
            Nonce = string.Empty;
        }

        /// <summary>
        /// 加密的内容
        /// </summary>
        [Field(Name = "Encrypt", Order = 1)]
        public string Encrypt { get; set; }

        /// <summary>
        /// 签名
        /// </summary>
        [Field(Name = "MsgSignature", Order = 2)]
        public string MsgSignature { get; set; }

        /// <summary>
        /// 时间戳
        /// </summary>
        [Field(Name = "Timestamp", Order = 3)]
        public string TimeStamp { get; set; }

        /// <summary>
        /// 唯一数
        /// </summary>
        [Field(Name = "Nonce", Order = 4)]
        public string Nonce { get; set; }
    }
}
