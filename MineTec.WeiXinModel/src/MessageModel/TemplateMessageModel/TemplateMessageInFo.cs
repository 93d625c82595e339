/*
 * Defines a database row for a template, marked DbTableSet(1) and derived from TableTemplate. It
 * is keyed by its template ID and holds a title, primary and secondary industry, format, example,
 * a status flag and a creation time.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
using System;

namespace MineTec.WeiXinModel.MessageModel.TemplateMessageModel
{
    /// <summary>
    /// 数据库模型
    /// </summary>
    [DbTableSet(1)]
    public class TemplateMessageInFo : TableTemplate
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public TemplateMessageInFo()
        {
            // ID is the PrimaryKey-tagged property and starts as an empty string until a template
            // ID is assigned.
            ID = string.Empty;
            Title = string.Empty;
            PrimaryIndustry = string.Empty;
            SecondaryIndustry = string.Empty;
            // Format and Example start empty. In the Field tags, Format is labelled with the word
            // for content rather than format.
            Format = string.Empty;
            Example = string.Empty;
            // Status starts false. CreateTime takes the local clock when the object is built, not
            // when a row is saved.
            Status = false;
            CreateTime = DateTime.Now;
        }

        /// <summary>
        /// 主键
        /// </summary>
        [Field(Name = "模板ID", Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        [Field(Name = "标题", Order = 2)]
        public string Title { get; set; }
        /// <summary>
        /// 行业
        /// </summary>
        [Field(Name = "行业", Order = 3)]
        public string PrimaryIndustry { get; set; }
        /// <summary>
        /// 二级行业
        /// </summary>
        [Field(Name = "二级行业", Order = 4)]
        public string SecondaryIndustry { get; set; }
        /// <summary>
        /// 格式
        /// </summary>
        [Field(Name = "内容", Order = 5)]
        public string Format { get; set; }
        /// <summary>
        /// 示例
        /// </summary>
        [Field(Name = "模板示例", Order = 6)]
        public string Example { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [Field(Name = "状态", Order = 7)]
        public bool Status { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [Field(Name = "建立时间", Order = 8)]
        public DateTime CreateTime { get; set; }
    }
}
