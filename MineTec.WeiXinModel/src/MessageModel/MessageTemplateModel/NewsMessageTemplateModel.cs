/*
 * Groups a list of news items under one ID with a flag marking whether it is an article; the
 * constructor creates an empty Articles list so items can be added at once with Articles.Add.
 */
using System.Collections.Generic;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.MessageTemplateModel
{
    #region 图文消息
    /// <summary>
    /// 图文消息
    /// </summary>
    public class NewsMessageTemplateModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public NewsMessageTemplateModel()
        {
            // With no items yet, Articles.Count is 0 and IsArticle is false; NewsID is an empty
            // string rather than null.
            NewsID = string.Empty;
            IsArticle = false;
            Articles = new List<NewsArticlesMessageTemlateModel>();
        }

        /// <summary>
        /// 消息模板ID
        /// </summary>
        [FieldAttribute(Name = "图文ID", Order = 1)]
        public string NewsID { get; set; }

        /// <summary>
        /// 是否为文章
        /// </summary>
        [FieldAttribute(Name = "是否为文章", Order = 2)]
        public bool IsArticle { get; set; }

        /// <summary>
        /// 图文消息列表
        /// </summary>
        [FieldAttribute(Name = "文章列表", Order = 3)]
        public List<NewsArticlesMessageTemlateModel> Articles { get; set; }
    }
    #endregion
}
