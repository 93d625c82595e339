/*
 * Models an outgoing mini program card with a title, page path and thumbnail media ID under the
 * shared send fields. Unlike SendMPMiniprogram, its content carries no app ID.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.SendMessageModel
{
    /// <summary>
    /// 发送小程序消息
    /// </summary>
    public class SendMiniprogramMessage : SendMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendMiniprogramMessage()
        {
            // SendMessageBase sets nothing itself, so the recipient is emptied here.
            ToUser = string.Empty;
            MsgType = MsgTypeOption.miniprogrampage;
            // The nested content is created up front with its three strings empty, so its fields
            // can be assigned without a null check.
            miniprogrampage = new SendMiniprogram();
        }

        /// <summary>
        /// 发送小程序信息
        /// </summary>
        [Field(Name = "小程序信息", Order = 3)]
        public SendMiniprogram miniprogrampage { get; set; }
    }

    /// <summary>
    /// 发送小程序内容
    /// </summary>
    public class SendMiniprogram
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendMiniprogram()
        {
            title = string.Empty;
            pagepath = string.Empty;
            thumb_media_id = string.Empty;
        }

        /// <summary>
        /// 小程序消息卡片的标题
        /// </summary>
        [Field(Name = "标题", Order = 1)]
        public string title { get; set; }

        /// <summary>
        /// 小程序的页面路径，跟app.json对齐，支持参数，比如pages/index/index?foo=bar
        /// </summary>
        [Field(Name = "页面路径", Order = 2)]
        public string pagepath { get; set; }

        /// <summary>
        /// 小程序消息卡片的封面， image类型的media_id，通过新增素材接口上传图片文件获得，建议大小为520*416
        /// </summary>
        [Field(Name = "缩率图", Order = 3)]
        public string thumb_media_id { get; set; }
    }
}
