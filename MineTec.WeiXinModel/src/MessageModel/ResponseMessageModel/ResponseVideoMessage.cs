using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ResponseMessageModel
{
    /// <summary>
    /// 发送视频消息
    /// </summary>
    public class ResponseVideoMessage : ResponseMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ResponseVideoMessage()
        {
            Video = new ResponseVideo();
            MsgType = MsgTypeOption.video;
        }

        /// <summary>
        /// 视频消息
        /// </summary>
        [Field(Name = "Video", Order = 4)]
        public ResponseVideo Video { get; set; }
    }

    /// <summary>
    /// 发送视频内容
    /// </summary>
    public class ResponseVideo
    {
        /// <summary>
        /// 发送媒体ID
        /// </summary>
        [Field(Name = "MediaId", Order = 1)]
        public string MediaId { get; set; }

        /// <summary>
        /// 发送视频标题
        /// </summary>
        [Field(Name = "Title", Order = 2)]
        public string Title { get; set; }

        /// <summary>
        /// 发送视频描述
        /// </summary>
        [Field(Name = "Description", Order = 3)]
        public string Description { get; set; }
    }
}
