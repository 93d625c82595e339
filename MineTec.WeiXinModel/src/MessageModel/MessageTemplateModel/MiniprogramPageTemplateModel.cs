/*
 * Describes a mini program card: a title, AppId, page path and two cover-image references, one by
 * URL and one by media id. All five start as empty strings.
 */
using WeldeRio.Utility;
using System.Xml.Serialization;
namespace MineTec.WeiXinModel.MessageModel.MessageTemplateModel
{
    /// <summary>
    /// 小程序卡片
    /// </summary>
    public class MiniprogramPageTemplateModel
    {
        public MiniprogramPageTemplateModel()
        {
            Title = string.Empty;
            AppId = string.Empty;
            PagePath = string.Empty;
            // ThumbUrl and ThumbMediaId both start empty, and nothing here says which one takes
            // priority when both are set.
            ThumbUrl = string.Empty;
            ThumbMediaId = string.Empty;
        }

        /// <summary>
        /// 标题
        /// </summary>
        [Field(Name = "Title", Order = 1)]
        public string Title { get; set; }

        /// <summary>
        /// AppId
        /// </summary>
        [Field(Name = "AppId", Order = 2)]
        public string AppId { get; set; }

        /// <summary>
        /// 页面路径
        /// </summary>
        [Field(Name = "PagePath", Order = 3)]
        public string PagePath { get; set; }

        /// <summary>
        /// 封面图地址
        /// </summary>
        [Field(Name = "ThumbUrl", Order = 4)]
        public string ThumbUrl { get; set; }

        /// <summary>
        /// 封面图资源ID
        /// </summary>
        [Field(Name = "ThumbMediaId", Order = 5)]
        public string ThumbMediaId { get; set; }
    }
}
