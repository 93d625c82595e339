/*
 * Represents a received text message, adding its Content to the shared receive fields.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    /// <summary>
    /// 接收文本消息
    /// </summary>
    public class ReceiveTextMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveTextMessage()
        {
            // Replaces the base constructor's Default type; Content itself is left null.
            MsgType = MsgTypeOption.text;
        }

        /// <summary>
        /// 文本内容
        /// </summary>
        [Field(Name = "Content", Order = 4)]
        public string Content { get; set; }
    }
}
