/*
 * Represents a received voice message: the inherited media ID plus its format and recognition
 * text, both left null by the constructor.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    /// <summary>
    /// 接收语音消息
    /// </summary>
    public class ReceiveVoiceMessage : ReceiveMediaMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveVoiceMessage()
        {
            // Replaces the Default type set by the base constructor, which runs first.
            MsgType = MsgTypeOption.voice;
        }

        /// <summary>
        /// 格式
        /// </summary>
        [Field(Name = "Format", Order = 5)]
        public string Format { get; set; }

        /// <summary>
        /// 语音识别
        /// </summary>
        [Field(Name = "Recognition", Order = 6)]
        public string Recognition { get; set; }
    }
}
