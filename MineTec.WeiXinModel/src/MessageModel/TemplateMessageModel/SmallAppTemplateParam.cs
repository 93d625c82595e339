/*
 * Describes one mini program template by its ID, title, content and example content, all plain
 * strings.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.TemplateMessageModel
{
    /// <summary>
    /// 模板信息
    /// </summary>
    public class SmallAppTemplateParam
    {
        /// <summary>
        /// 模板参数
        /// </summary>
        public SmallAppTemplateParam()
        {
            // Every field starts as an empty string rather than null, so a template built without
            // data still has four usable strings. Note that template_id carries the Field name
            // templateID.
            template_id = string.Empty;
            title = string.Empty;
            content = string.Empty;
            example = string.Empty;
        }

        /// <summary>
        /// 模板ID
        /// </summary>
        [Field(Name = "templateID", Order = 1)]
        public string template_id { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [Field(Name = "title", Order = 2)]
        public string title { get; set; }

        /// <summary>
        /// 模板内容
        /// </summary>
        [Field(Name = "content", Order = 3)]
        public string content { get; set; }

        /// <summary>
        /// 模板内容示例
        /// </summary>
        [Field(Name = "example", Order = 4)]
        public string example { get; set; }
    }
}
