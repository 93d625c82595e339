/*
 * Holds a list of mini program templates with an error code and message.
 */
using WeldeRio.Utility;
using System.Collections.Generic;

namespace MineTec.WeiXinModel.MessageModel.TemplateMessageModel
{
    /// <summary>
    /// 小程序模板列表
    /// </summary>
    public class SmallAppTempalte
    {
        /// <summary>
        /// A new instance starts with errcode 0, errmsg "ok" and an empty list.
        /// </summary>
        public SmallAppTempalte()
        {
            errcode = 0;
            errmsg = "ok";
            // The list is created here so callers can add or enumerate templates without a null
            // check.
            list = new List<SmallAppTemplateParam>();
        }

        /// <summary>
        /// 错误码
        /// </summary>
        [Field(Name = "errcode", Order = 1)]
        public int errcode { get; set; }


        /// <summary>
        /// 错误信息
        /// </summary>
        [Field(Name = "errmsg", Order = 2)]
        public string errmsg { get; set; }

        /// <summary>
        /// 模板列表
        /// </summary>
        [Field(Name = "MyName", Order = 3)]
        public List<SmallAppTemplateParam> list { get; set; }
    }
}
