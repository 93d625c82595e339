/*
 * Describes an article as it appears inside a news message, plus three bookkeeping fields: a
 * keyword, a remark and a related article ID. The constructor leaves no string null and sets
 * ArticleSource to 0; the properties carry FieldAttribute names with an Order from 1 to 8, and no
 * member has behaviour of its own.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.MessageTemplateModel
{
    #region 文章组建对象
    /// <summary>
    /// 文章组建对象
    /// <para>与图文消息对象中的文章组件对象一致</para>
    /// </summary>
    public class ArticleWebMessageTemplateModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ArticleWebMessageTemplateModel()
        {
            // Strings default to string.Empty so a half-filled object can be read or compared
            // without null checks; Title == string.Empty stays true until a value is assigned.
            Title = string.Empty;
            Description = string.Empty;
            SourceUrl = string.Empty;
            ThumbUrl = string.Empty;
            Keyword = string.Empty;
            Remark = string.Empty;
            RelationID = string.Empty;
            // ArticleSource is a plain int with no enum behind it in this class, and 0 is the
            // value every new instance carries until a caller assigns a source.
            ArticleSource = 0;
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
        /// URL连接
        /// </summary>
        [FieldAttribute(Name = "SourceUrl", Order = 3)]
        public string SourceUrl { get; set; }

        /// <summary>
        /// 封面图路径
        /// </summary>
        [FieldAttribute(Name = "ThumbUrl", Order = 4)]
        public string ThumbUrl { get; set; }

        /// <summary>
        /// 关键字
        /// </summary>
        [FieldAttribute(Name = "关键字", Order = 5)]
        public string Keyword { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [FieldAttribute(Name = "备注", Order = 6)]
        public string Remark { get; set; }

        /// <summary>
        /// 管理ID(文章ID)
        /// </summary>
        [FieldAttribute(Name = "管理ID", Order = 7)]
        public string RelationID { get; set; }

        /// <summary>
        /// 文章来源
        /// </summary>
        [FieldAttribute(Name = "文章来源", Order = 8)]
        public int ArticleSource { get; set; }
    }
    #endregion
}
