/*
 * Describes a music message with a title, description, normal-quality link and high-quality link.
 * All four start empty.
 */
using WeldeRio.Utility;
using System.Xml.Serialization;
namespace MineTec.WeiXinModel.MessageModel.MessageTemplateModel
{
    /// <summary>
    /// 音乐消息模板
    /// </summary>
    public class MusicMessageTemplateModel
    {
        public MusicMessageTemplateModel()
        {
            // The Field Order values run from 3 to 6, not from 1. Code that relies on those orders
            // sees gaps before Title.
            Title = string.Empty;
            Description = string.Empty;
            MusicUrl = string.Empty;
            HQMusicUrl = string.Empty;
        }

        /// <summary>
        /// 标题
        /// </summary>
        [Field(Name = "Title", Order = 3)]
        public string Title { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [Field(Name = "Description", Order = 4)]
        public string Description { get; set; }

        /// <summary>
        /// 音乐地址
        /// </summary>
        [Field(Name = "MusicUrl", Order = 5)]
        public string MusicUrl { get; set; }

        /// <summary>
        /// 高品质音乐地址
        /// </summary>
        [Field(Name = "HQMusicUrl", Order = 6)]
        public string HQMusicUrl { get; set; }
    }
}
