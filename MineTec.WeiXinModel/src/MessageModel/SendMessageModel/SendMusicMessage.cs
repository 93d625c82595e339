using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.SendMessageModel
{
    /// <summary>
    /// 发送音乐消息
    /// </summary>
    public class SendMusicMessage : SendMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendMusicMessage()
        {
            music = new SendMusic();
            MsgType = MsgTypeOption.music;
        }

        /// <summary>
        /// 音乐消息
        /// </summary>
        [Field(Name = "music", Order = 3)]
        public SendMusic music { get; set; }
    }

    /// <summary>
    /// 发送音乐消息
    /// </summary>
    public class SendMusic
    {
        /// <summary>
        /// 音乐标题
        /// </summary>
        [Field(Name = "Title", Order = 1)]
        public string Title { get; set; }

        /// <summary>
        /// 音乐描述
        /// </summary>
        [Field(Name = "Description", Order = 2)]
        public string Description { get; set; }

        /// <summary>
        /// 音乐链接
        /// </summary>
        [Field(Name = "MusicUrl", Order = 3)]
        public string MusicUrl { get; set; }

        /// <summary>
        /// 高质量音乐链接，WIFI环境优先使用该链接播放音乐
        /// </summary>
        [Field(Name = "HQMusicUrl", Order = 4)]
        public string HQMusicUrl { get; set; }

        /// <summary>
        /// 缩略图的媒体文件ID
        /// </summary>
        [Field(Name = "Thumb_Media_Id", Order = 5)]
        public string Thumb_Media_Id { get; set; }
    }
}
