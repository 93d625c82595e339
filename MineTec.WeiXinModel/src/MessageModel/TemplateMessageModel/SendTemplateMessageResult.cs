/*
 * Holds the reply to a template-message send: an error code, its text and the returned message ID,
 * each tagged with a Field name and order. The constructor starts with errcode 0 and empty
 * strings, so an instance that was never filled reads as success with no ID.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.TemplateMessageModel
{
    /// <summary>
    /// 模板信息返会结果
    /// </summary>
    public class SendTemplateMessageResult
    {
        public SendTemplateMessageResult()
        {
            errcode = 0;
            errmsg = string.Empty;
            msgid = string.Empty;
        }

        [Field(Name = "errcode", Order = 1)]
        public int errcode { get; set; }
        [Field(Name = "errmsg", Order = 2)]
        public string errmsg { get; set; }

        [Field(Name = "ID", Order = 3)]
        public string msgid { get; set; }
    }
}
