/*
 * Holds one item of a news message: title, description, link, a remote and a local picture path, a
 * thumbnail media ID and an article type. The constructor sets every string to empty and the type
 * to NewsArticlesTypeOption.WXArticles; NewsMessageTemplateModel keeps a list of these items in
 * its Articles property.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.MessageTemplateModel
{
    #region 图文消息模板
    /// <summary>
    /// 图文消息模板
    /// </summary>
    public class NewsArticlesMessageTemlateModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public NewsArticlesMessageTemlateModel()
        {
            // Empty strings rather than null keep reads such as Url.StartsWith(...) from throwing
            // on an item that was never filled.
            Title = string.Empty;
            Description = string.Empty;
            Url = string.Empty;
            ThumbUrl = string.Empty;
            LocalThumbUrl = string.Empty;
            // WXArticles is the starting type of every new item, so code that creates an item
            // without setting ArticlesType gets that value.
            ArticlesType = NewsArticlesTypeOption.WXArticles;
            // ThumbMediaID stays empty until an ID is assigned; ThumbUrl and LocalThumbUrl are
            // separate fields and this class never copies one into another.
            ThumbMediaID = string.Empty;
        }

        /// <summary>
        /// 图文消息标题
        /// </summary>
        [FieldAttribute(Name = "Title", Order = 1)]
        public string Title { get; set; }

        /// <summary>
        /// 图文消息描述
        /// </summary>
        [FieldAttribute(Name = "Description", Order = 2)]
        public string Description { get; set; }

        /// <summary>
        /// 图文消息连接地址
        /// </summary>
        [FieldAttribute(Name = "Url", Order = 3)]
        public string Url { get; set; }

        /// <summary>
        /// 远程图片连接地址
        /// </summary>
        [FieldAttribute(Name = "ThumbUrl", Order = 4)]
        public string ThumbUrl { get; set; }

        /// <summary>
        /// 本地图片位置
        /// </summary>
        [FieldAttribute(Name = "本地图片路径", Order = 5)]
        public string LocalThumbUrl { get; set; }

        /// <summary>
        /// 文章类型
        /// </summary>
        [FieldAttribute(Name = "文章类型", Order = 6)]
        public NewsArticlesTypeOption ArticlesType { get; set; }

        /// <summary>
        /// 缩略图的MediaID
        /// </summary>
        [FieldAttribute(Name = "ThumbMediaID", Order = 7)]
        public string ThumbMediaID { get; set; }
    }
    #endregion
}
