/*
 * Models an outgoing mini program card. SendMessageBase supplies the recipient and type, and
 * SendMPMiniprogram holds the card's title, app ID, page path and thumbnail media ID. Its content
 * class adds an appid field that SendMiniprogram lacks.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.SendMessageModel
{
    /// <summary>
    /// 发送小程序消息
    /// </summary>
    public class SendMPMiniprogramMessage : SendMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendMPMiniprogramMessage()
        {
            ToUser = string.Empty;
            // Both mini program message classes use the same miniprogrampage type value, so the
            // type alone does not tell them apart.
            MsgType = MsgTypeOption.miniprogrampage;
            // The content object exists from construction, and its constructor sets all four
            // strings to empty.
            miniprogrampage = new SendMPMiniprogram();
        }

        /// <summary>
        /// 发送小程序信息
        /// </summary>
        [Field(Name = "小程序信息", Order = 3)]
        public SendMPMiniprogram miniprogrampage { get; set; }
    }

    /// <summary>
    /// 发送小程序内容
    /// </summary>
    public class SendMPMiniprogram
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendMPMiniprogram()
        {
            title = string.Empty;
            appid = string.Empty;
            pagepath = string.Empty;
            thumb_media_id = string.Empty;
        }

        /// <summary>
        /// 小程序消息卡片的标题
        /// </summary>
        [Field(Name = "标题", Order = 1)]
        public string title { get; set; }

        /// <summary>
        /// 小程序的appid，要求小程序的appid需要与公众号有关联关系
        /// </summary>
        [Field(Name = "AppID", Order = 2)]
        public string appid { get; set; }

        /// <summary>
        /// 小程序的页面路径，跟app.json对齐，支持参数，比如pages/index/index?foo=bar
        /// </summary>
        [Field(Name = "页面路径", Order = 3)]
        public string pagepath { get; set; }

        /// <summary>
        /// 小程序消息卡片的封面， image类型的media_id，通过新增素材接口上传图片文件获得，建议大小为520*416
        /// </summary>
        [Field(Name = "缩率图", Order = 4)]
        public string thumb_media_id { get; set; }
    }
}
