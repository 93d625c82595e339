/*
 * Holds one named value for a template message: the name, the text value and a color string. All
 * three start as empty strings.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.TemplateMessageModel
{
    public class TemplateMessageDataValue
    {
        public TemplateMessageDataValue()
        {
            Name = string.Empty;
            Value = string.Empty;
            Color = string.Empty;
        }

        [Field(Name = "值名称", Order = 1)]
        public string Name { get; set; }
        [Field(Name = "值", Order = 2)]
        public string Value { get; set; }
        [Field(Name = "颜色", Order = 3)]
        public string Color { get; set; }
    }
}
