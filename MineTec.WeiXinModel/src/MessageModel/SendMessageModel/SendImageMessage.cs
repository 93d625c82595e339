using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.SendMessageModel
{
    /// <summary>
    /// 发送图片消息
    /// </summary>
    public class SendImageMessage : SendMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendImageMessage()
        {
            image = new SendImage();
            MsgType = MsgTypeOption.image;
        }

        /// <summary>
        /// 图片消息
        /// </summary>
        [Field(Name = "image", Order = 3)]
        public SendImage image { get; set; }
    }

    /// <summary>
    /// 发送图片
    /// </summary>
    public class SendImage
    {
        /// <summary>
        /// 图片媒体文件ID
        /// </summary>
        [Field(Name = "Media_Id", Order = 1)]
        public string Media_Id { get; set; }
    }
}
