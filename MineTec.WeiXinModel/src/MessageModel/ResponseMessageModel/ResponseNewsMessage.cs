/*
 * Builds a news reply holding a list of articles, each with a title, description, picture URL and
 * link. ArticleCount is not stored but computed from the list on every read, so it stays in step
 * as articles are added or removed.
 */
using WeldeRio.Utility;
using System.Collections.Generic;

namespace MineTec.WeiXinModel.MessageModel.ResponseMessageModel
{
    /// <summary>
    /// 发送图文消息
    /// </summary>
    public class ResponseNewsMessage : ResponseMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ResponseNewsMessage()
        {
            // The list starts empty, so ArticleCount reads 0 until articles are added.
            Articles = new List<ResponseArticles>();
            MsgType = MsgTypeOption.news;
        }

        /// <summary>
        /// 图文消息数量
        /// </summary>
        [Field(Name = "ArticleCount", Order = 4)]
        public int ArticleCount
        {
            get
            {
                // A null list yields 0 instead of throwing, which matters because Articles has a
                // public setter. For example, three articles give 3.
                if (Articles != null)
                    return Articles.Count;
                return 0;
            }
            // The setter discards any value, so assigning ArticleCount leaves the count tied to
            // the list.
            set
            {

            }
        }

        /// <summary>
        /// 图文消息
        /// </summary>
        [Field(Name = "Articles", Order = 5)]
        public List<ResponseArticles> Articles { get; set; }
    }

    /// <summary>
    /// 发送图文消息内容
    /// </summary>
    public class ResponseArticles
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
        /// 图片链接
        /// </summary>
        [Field(Name = "PicUrl", Order = 3)]
        public string PicUrl { get; set; }

        /// <summary>
        /// URL
        /// </summary>
        [Field(Name = "Url", Order = 4)]
        public string Url { get; set; }
    }
}
