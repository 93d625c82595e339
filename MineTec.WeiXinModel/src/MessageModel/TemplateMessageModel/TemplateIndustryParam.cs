/*
 * Models the industry pair for template messages. TemplateIndustryParam nests two IndustryParam
 * objects, primary and secondary, and each of those holds a first and a second class as strings.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.TemplateMessageModel
{
    public class TemplateIndustryParam
    {
        /// <summary>
        /// Both nested objects are created here, so callers can set first_class and second_class on
        /// either industry straight away, with no null check.
        /// </summary>
        public TemplateIndustryParam()
        {
            primary_industry = new IndustryParam();
            secondary_industry = new IndustryParam();
        }

        [Field(Name = "首要行业", Order = 1)]
        public IndustryParam primary_industry { get; set; }
        [Field(Name = "次要行业", Order = 2)]
        public IndustryParam secondary_industry { get; set; }
    }

    public class IndustryParam
    {
        public IndustryParam()
        {
            first_class = string.Empty;
            second_class = string.Empty;
        }

        [Field(Name = "首要行业", Order = 1)]
        public string first_class { get; set; }
        [Field(Name = "次要行业", Order = 2)]
        public string second_class { get; set; }
    }
}
