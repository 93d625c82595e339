/*
 * Represents a text reply: the shared reply fields plus Content.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ResponseMessageModel
{
    /// <summary>
    /// 发送文本消息
    /// </summary>
    public class ResponseTextMessage : ResponseMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ResponseTextMessage()
        {
            // ResponseMessageBase sets no type itself, so without this line MsgType would keep the
            // enum's default value.
            MsgType = MsgTypeOption.text;
            Content = string.Empty;
        }

        /// <summary>
        /// 发送文本信息
        /// </summary>
        [Field(Name = "Content", Order = 4)]
        public string Content { get; set; }
    }
}
