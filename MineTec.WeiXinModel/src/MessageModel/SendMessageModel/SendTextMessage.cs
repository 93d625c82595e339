using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.SendMessageModel
{
    /// <summary>
    /// 发送文本消息
    /// </summary>
    public class SendTextMessage : SendMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendTextMessage()
        {
            text = new SendText();
            MsgType = MsgTypeOption.text;
        }

        /// <summary>
        /// 文本消息
        /// </summary>
        [Field(Name = "text", Order = 3)]
        public SendText text { get; set; }
    }

    /// <summary>
    /// 发送文本
    /// </summary>
    public class SendText
    {
        /// <summary>
        /// 文本内容
        /// </summary>
        [Field(Name = "Content", Order = 1)]
        public string Content { get; set; }
    }
}
