/*
 * Wraps the single criterion for a report data request, its ReportDataType, which starts as
 * GeneralReport (0).
 */
using WeldeRio.Utility;

namespace MineTec.ReportModel
{
    /// <summary>
    /// 报表数据过滤条件
    /// </summary>
    public class ReportDataFilterParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReportDataFilterParam()
        {
            ReportDataType = ReportDataTypeOption.GeneralReport;
        }

        /// <summary>
        /// 报表数据类型
        /// </summary>
        [FieldAttribute(Name = "报表数据类型", Order = 1)]
        public ReportDataTypeOption ReportDataType { get; set; }
    }
}
