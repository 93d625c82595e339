/*
 * Represents a received image message: the media ID comes from ReceiveMediaMessageBase, and the
 * picture URL is added here.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    /// <summary>
    /// 接收图片消息
    /// </summary>
    public class ReceiveImageMessage : ReceiveMediaMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveImageMessage()
        {
            // Replaces the Default type that the base constructor sets first.
            MsgType = MsgTypeOption.image;
        }

        /// <summary>
        /// 图片链接
        /// </summary>
        [Field(Name = "PicUrl", Order = 5)]
        public string PicUrl { get; set; }
    }
}
