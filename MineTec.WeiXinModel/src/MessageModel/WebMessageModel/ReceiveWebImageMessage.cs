using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.WebMessageModel
{
    /// <summary>
    /// 微场景收到图片消息参数类
    /// </summary>
    public class ReceiveWebImageMessage
    {
        /// <summary>
        /// 微场景收到图片消息构造函数
        /// </summary>
        public ReceiveWebImageMessage()
        {
            Md5 = string.Empty;
            ImgUrl = string.Empty;
        }

        /// <summary>
        /// 微场景 MD5
        /// </summary>
        [Field(Name = "MD5", Order = 1)]
        public string Md5 { get; set; }

        /// <summary>
        /// 微场景 图片下载地址
        /// </summary>
        [Field(Name = "图片下载地址", Order = 2)]
        public string ImgUrl { get; set; }
    }
}
