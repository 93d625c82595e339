using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ResponseMessageModel
{
    /// <summary>
    /// 发送图片消息
    /// </summary>
    public class ResponseImageMessage : ResponseMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ResponseImageMessage()
        {
            Image = new ResponseImage();
            MsgType = MsgTypeOption.image;
        }

        /// <summary>
        /// 图片
        /// </summary>
        [Field(Name = "Image", Order = 4)]
        public ResponseImage Image { get; set; }
    }

    /// <summary>
    /// 发送图片内容
    /// </summary>
    public class ResponseImage
    {
        /// <summary>
        /// 发送媒体ID
        /// </summary>
        [Field(Name = "MediaId", Order = 1)]
        public string MediaId { get; set; }
    }
}
