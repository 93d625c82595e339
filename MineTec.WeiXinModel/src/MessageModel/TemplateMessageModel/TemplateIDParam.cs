/*
 * Carries a template ID together with an error code and message. The constructor sets 0 and empty
 * strings, so no property starts out null.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.TemplateMessageModel
{
    public class TemplateIDParam
    {
        public TemplateIDParam()
        {
            errcode = 0;
            errmsg = string.Empty;
            template_id = string.Empty;
        }

        [Field(Name = "errcode", Order = 1)]
        public int errcode { get; set; }
        [Field(Name = "errmsg", Order = 2)]
        public string errmsg { get; set; }

        [Field(Name = "ID", Order = 3)]
        public string template_id { get; set; }
    }
}
