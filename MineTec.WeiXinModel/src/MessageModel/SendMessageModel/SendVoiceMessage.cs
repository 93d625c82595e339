using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.SendMessageModel
{
    /// <summary>
    /// 发送语音消息
    /// </summary>
    public class SendVoiceMessage : SendMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendVoiceMessage()
        {
            voice = new SendVoice();
            MsgType = MsgTypeOption.voice;
        }

        /// <summary>
        /// 音频消息
        /// </summary>
        [Field(Name = "voice", Order = 3)]
        public SendVoice voice { get; set; }
    }

    /// <summary>
    /// 发送语音
    /// </summary>
    public class SendVoice
    {
        /// <summary>
        /// 音频媒体文件ID
        /// </summary>
        [Field(Name = "Media_Id", Order = 1)]
        public string Media_Id { get; set; }
    }
}
