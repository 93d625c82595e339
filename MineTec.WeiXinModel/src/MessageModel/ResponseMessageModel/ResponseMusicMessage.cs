using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ResponseMessageModel
{
    /// <summary>
    /// 发送音乐消息
    /// </summary>
    public class ResponseMusicMessage : ResponseMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ResponseMusicMessage()
        {
            Music = new ResponseMusic();
            MsgType = MsgTypeOption.music;
        }

        /// <summary>
        /// 发送音乐消息
        /// </summary>
        [Field(Name = "Music", Order = 4)]
        public ResponseMusic Music { get; set; }
    }

    /// <summary>
    /// 发送音乐内容
    /// </summary>
    public class ResponseMusic
    {
        /// <summary>
        /// 发送音乐标题
        /// </summary>
        [Field(Name = "Title", Order = 1)]
        public string Title { get; set; }

        /// <summary>
        /// 发送音乐描述
        /// </summary>
        [Field(Name = "Description", Order = 2)]
        public string Description { get; set; }

        /// <summary>
        /// 发送音乐链接
        /// </summary>
        [Field(Name = "MusicUrl", Order = 3)]
        public string MusicUrl { get; set; }

        /// <summary>
        /// 发送高音乐质量链接 WIFI
        /// </summary>
        [Field(Name = "HQMusicUrl", Order = 4)]
        public string HQMusicUrl { get; set; }

        /// <summary>
        /// 发送音乐消息缩略图的媒体ID
        /// </summary>
        [Field(Name = "ThumbMediaId", Order = 5)]
        public string ThumbMediaId { get; set; }
    }
}
