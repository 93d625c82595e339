/*
 * Holds one article record as a plain data object: the constructor fills every string with an
 * empty string and stamps CreateTime, and each public property carries a FieldAttribute giving a
 * display name and an Order from 1 to 8. No member has logic of its own; callers fill the
 * properties after construction.
 */
using System;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.MessageTemplateModel
{
    #region 文章对象
    /// <summary>
    /// 文章对象
    /// </summary>
    public class ArticleMessageTemplateModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ArticleMessageTemplateModel()
        {
            // Every string starts as string.Empty rather than null, so code that reads an unset
            // field, for example Title.Length or Title.Trim(), gets 0 or an empty string instead
            // of throwing.
            Title = string.Empty;
            Description = string.Empty;
            Author = string.Empty;
            SourceUrl = string.Empty;
            Content = string.Empty;
            ThumbUrl = string.Empty;
            // DateTime.Now gives the local time at the moment of construction, so an article built
            // now and filled later keeps the earlier timestamp unless CreateTime is reassigned.
            CreateTime = DateTime.Now;
            UserID = string.Empty;
        }

        /// <summary>
        /// 标题
        /// </summary>
        [FieldAttribute(Name = "Title", Order = 1)]
        public string Title { get; set; }

        /// <summary>
        /// 简短描述
        /// </summary>
        [FieldAttribute(Name = "Description", Order = 2)]
        public string Description { get; set; }

        /// <summary>
        /// 作者
        /// </summary>
        [FieldAttribute(Name = "Author", Order = 3)]
        public string Author { get; set; }

        /// <summary>
        /// URL连接
        /// </summary>
        [FieldAttribute(Name = "SourceUrl", Order = 4)]
        public string SourceUrl { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [FieldAttribute(Name = "Content", Order = 5)]
        public string Content { get; set; }

        /// <summary>
        /// 封面图路径
        /// </summary>
        [FieldAttribute(Name = "ThumbUrl", Order = 6)]
        public string ThumbUrl { get; set; }

        /// <summary>
        /// 建立时间
        /// </summary>
        [FieldAttribute(Name = "建立时间", Order = 7)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 建立人UserId
        /// </summary>
        [FieldAttribute(Name = "建立人ID", Order = 8)]
        public string UserID { get; set; }
    }
    #endregion
}
