using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 加密消息体
    /// <summary>
    /// 加密消息体
    /// </summary>
    public class ReceiveMessageEncryptModel
    {
        /// <summary>
        /// 公众微信号
        /// </summary>
        [FieldAttribute(Name = "ToUserName", Order = 1)]
        public string ToUserName { get; set; }

        /// <summary>
        /// 加密消息
        /// </summary>
        [FieldAttribute(Name = "Encrypt", Order = 2)]
        public string Encrypt { get; set; }
    }
    #endregion
}
