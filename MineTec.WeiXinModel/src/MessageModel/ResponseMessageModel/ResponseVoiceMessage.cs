using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ResponseMessageModel
{
    /// <summary>
    /// 发送语音消息
    /// </summary>
    public class ResponseVoiceMessage : ResponseMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ResponseVoiceMessage()
        {
            Voice = new ResponseVoice();
            MsgType = MsgTypeOption.voice;
        }

        /// <summary>
        /// 发送语音消息
        /// </summary>
        [Field(Name = "Voice", Order = 4)]
        public ResponseVoice Voice { get; set; }
    }

    /// <summary>
    /// 发送语音内容
    /// </summary>
    public class ResponseVoice
    {
        /// <summary>
        /// 发送媒体ID
        /// </summary>
        [Field(Name = "MediaId", Order = 1)]
        public string MediaId { get; set; }
    }
}
