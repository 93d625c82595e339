/*
 * Holds a list of message templates together with the error code and message of the call that
 * produced it. Each TemplateInfo carries an ID, a title, two industry strings, the content and an
 * example.
 */
using System.Collections.Generic;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.TemplateMessageModel
{
    /// <summary>
    /// 模板列表
    /// </summary>
    public class TemplateList
    {
        public TemplateList()
        {
            template_list = new List<TemplateInfo>();
            // Starts at -1 rather than 0, unlike the other result types here. A TemplateList that
            // was never filled therefore does not read as a success code.
            errcode = -1;
            errmsg = string.Empty;
        }

        [Field(Name = "模板结合", Order = 1)]
        public List<TemplateInfo> template_list { get; set; }

        [Field(Name = "errcode", Order = 2)]
        public int errcode { get; set; }

        [Field(Name = "errmsg", Order = 3)]
        public string errmsg { get; set; }
    }

    public class TemplateInfo
    {
        /// <summary>
        /// Every string except example is set to empty here. example is left unassigned, so it
        /// stays null until a caller or a reader fills it in.
        /// </summary>
        public TemplateInfo()
        {
            template_id = string.Empty;
            title = string.Empty;
            primary_industry = string.Empty;
            deputy_industry = string.Empty;
            content = string.Empty;
        }

        [Field(Name = "ID", Order = 1)]
        public string template_id { get; set; }

        [Field(Name = "标题", Order = 2)]
        public string title { get; set; }

        [Field(Name = "行业", Order = 3)]
        public string primary_industry { get; set; }

        [Field(Name = "副业", Order = 4)]
        public string deputy_industry { get; set; }

        [Field(Name = "内容", Order = 5)]
        public string content { get; set; }

        [Field(Name = "模板示例", Order = 6)]
        public string example { get; set; }
    }
}
