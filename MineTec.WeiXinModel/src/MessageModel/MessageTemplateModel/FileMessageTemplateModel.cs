/*
 * Describes a file message: a title, description, link, thumbnail URL, format and length. On
 * construction every string starts empty and the length starts at zero, so no property is null.
 */
using WeldeRio.Utility;
using System.Xml.Serialization;
namespace MineTec.WeiXinModel.MessageModel.MessageTemplateModel
{
    /// <summary>
    /// 文件消息
    /// </summary>
    public class FileMessageTemplateModel
    {
        public FileMessageTemplateModel()
        {
            Title = string.Empty;
            Description = string.Empty;
            Url = string.Empty;
            ThumbUrl = string.Empty;
            Format = string.Empty;
            // FileLen is a long, so lengths beyond int range still fit. Its 0 default cannot be
            // told apart from a real empty file.
            FileLen = 0;
        }

        /// <summary>
        /// 标题
        /// </summary>
        [Field(Name = "Title", Order = 1)]
        public string Title { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [Field(Name = "Description", Order = 2)]
        public string Description { get; set; }

        /// <summary>
        /// 链接
        /// </summary>
        [Field(Name = "Url", Order = 3)]
        public string Url { get; set; }

        /// <summary>
        /// 缩略图
        /// </summary>
        [Field(Name = "ThumbUrl", Order = 4)]
        public string ThumbUrl { get; set; }

        /// <summary>
        /// 文件类型
        /// </summary>
        [Field(Name = "文件类型", Order = 5)]
        public string Format { get; set; }

        /// <summary>
        /// 文件长度
        /// </summary>
        [Field(Name = "长度", Order = 6)]
        public long FileLen { get; set; }
    }
}
