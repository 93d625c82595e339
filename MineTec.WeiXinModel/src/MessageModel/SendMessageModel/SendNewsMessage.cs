using WeldeRio.Utility;
using System.Collections.Generic;

namespace MineTec.WeiXinModel.MessageModel.SendMessageModel
{
    /// <summary>
    /// 发送图文消息 最多发送8条信息
    /// </summary>
    public class SendNewsMessage : SendMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendNewsMessage()
        {
            news = new SendNews();
            MsgType = MsgTypeOption.news;
        }

        /// <summary>
        /// 图文信息
        /// </summary>
        [Field(Name = "news", Order = 3)]
        public SendNews news { get; set; }
    }

    /// <summary>
    /// 图文发送消息类
    /// </summary>
    public class SendNews
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendNews()
        {
            articles = new List<SendArticles>();
        }

        /// <summary>
        /// 图文发送消息
        /// </summary>
        [Field(Name = "articles", Order = 1)]
        public List<SendArticles> articles { get; set; }
    }

    /// <summary>
    /// 图文发送消息
    /// </summary>
    public class SendArticles
    {
        /// <summary>
        /// 图文消息标题
        /// </summary>
        [Field(Name = "Title", Order = 1)]
        public string Title { get; set; }

        /// <summary>
        /// 图文消息描述
        /// </summary>
        [Field(Name = "Description", Order = 2)]
        public string Description { get; set; }

        /// <summary>
        /// 图文消息链接
        /// </summary>
        [Field(Name = "Url", Order = 4)]
        public string Url { get; set; }

        /// <summary>
        /// 图文消息的图片链接
        /// </summary>
        [Field(Name = "PicUrl", Order = 5)]
        public string PicUrl { get; set; }
    }
}
