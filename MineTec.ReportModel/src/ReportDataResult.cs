/*
 * Pairs a report's content string, which its FieldAttribute labels as XML, with the report type.
 * Content starts empty and the type starts as GeneralReport, so neither is null on a new instance.
 */
using WeldeRio.Utility;

namespace MineTec.ReportModel
{
    /// <summary>
    /// 报表数据结果
    /// </summary>
    public class ReportDataResult
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReportDataResult()
        {
            Content = string.Empty;
            ReportDataType = ReportDataTypeOption.GeneralReport;
        }

        /// <summary>
        /// 内容
        /// </summary>
        [FieldAttribute(Name = "结果内容XML格式", Order = 1)]
        public string Content { get; set; }

        /// <summary>
        /// 报表类型
        /// </summary>
        [FieldAttribute(Name = "报表类型", Order = 2)]
        public ReportDataTypeOption ReportDataType { get; set; }
    }
}
