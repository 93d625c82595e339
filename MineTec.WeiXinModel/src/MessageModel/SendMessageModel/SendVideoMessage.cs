using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.SendMessageModel
{
    /// <summary>
    /// 发送视频消息
    /// </summary>
    public class SendVideoMessage : SendMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendVideoMessage()
        {
            video = new SendVideo();
            MsgType = MsgTypeOption.video;
        }

        /// <summary>
        /// 视频消息
        /// </summary>
        [Field(Name = "video", Order = 3)]
        public SendVideo video { get; set; }
    }

    /// <summary>
    /// 发送视频
    /// </summary>
    public class SendVideo
    {
        /// <summary>
        /// 视频媒体文件ID
        /// </summary>
        [Field(Name = "Media_Id", Order = 1)]
        public string Media_Id { get; set; }

        /// <summary>
        /// 视频标题
        /// </summary>
        [Field(Name = "Title", Order = 2)]
        public string Title { get; set; }

        /// <summary>
        /// 视频描述
        /// </summary>
        [Field(Name = "Description", Order = 3)]
        public string Description { get; set; }
    }
}
