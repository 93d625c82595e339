/*
 * Holds the data for one template message: template ID, URL, a list of data values, format, title,
 * and a mini program app ID with page path. SendTemplateMessageParam creates this type for its
 * Data property.
 */
using WeldeRio.Utility;
using System.Collections.Generic;

namespace MineTec.WeiXinModel.MessageModel.TemplateMessageModel
{
    /// <summary>
    /// 模板消息参数
    /// </summary>
    public class TemplateMessageParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public TemplateMessageParam()
        {
            TemplateID = string.Empty;
            Url = string.Empty;
            // Data is a fresh empty list, so values can be appended straight away; every string
            // here also starts empty.
            Data = new List<TemplateMessageDataValue>();
            Format = string.Empty;
            Title = string.Empty;
            // AppID and PagePath start empty and carry the mini program target, kept apart from
            // the plain Url.
            AppID = string.Empty;
            PagePath = string.Empty;
        }

        /// <summary>
        /// 模板ID
        /// </summary>
        [Field(Name = "模板ID", Order = 1)]
        public string TemplateID { get; set; }
        /// <summary>
        /// URL
        /// </summary>
        [Field(Name = "Url", Order = 2)]
        public string Url { get; set; }
        /// <summary>
        /// 模板数据
        /// </summary>
        [Field(Name = "模板内容", Order = 3)]
        public List<TemplateMessageDataValue> Data { get; set; }
        /// <summary>
        /// 模板格式
        /// </summary>
        [Field(Name = "模板格式", Order = 4)]
        public string Format { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        [Field(Name = "标题", Order = 5)]
        public string Title { get; set; }
        /// <summary>
        /// AppID
        /// </summary>
        [Field(Name = "AppID", Order = 6)]
        public string AppID { get; set; }
        /// <summary>
        /// 小程序地址
        /// </summary>
        [Field(Name = "小程序页面路径", Order = 7)]
        public string PagePath { get; set; }
    }
}
