/*
 * Describes a voice message by media id, duration, a key and a title. The strings start empty and
 * the duration starts at zero.
 */
using WeldeRio.Utility;
using System.Xml.Serialization;
namespace MineTec.WeiXinModel.MessageModel.MessageTemplateModel
{
    /// <summary>
    /// 音频消息
    /// </summary>
    public class VoiceMessageTemplateModel
    {
        public VoiceMessageTemplateModel()
        {
            MediaID = string.Empty;
            // Duration is a long that starts at 0, which cannot be told apart from a real
            // zero-length clip.
            Duration = 0;
            VoiceKey = string.Empty;
            Title = string.Empty;
        }

        /// <summary>
        /// MediaID
        /// </summary>
        [Field(Name = "MediaID", Order = 1)]
        public string MediaID { get; set; }

        /// <summary>
        /// 语音时长
        /// </summary>
        [Field(Name = "语音时长", Order = 2)]
        public long Duration { get; set; }

        /// <summary>
        /// 语音Key
        /// </summary>
        [Field(Name = "语音Key", Order = 3)]
        public string VoiceKey { get; set; }

        /// <summary>
        /// 语音标题
        /// </summary>
        [Field(Name = "语音标题", Order = 4)]
        public string Title { get; set; }
    }
}
