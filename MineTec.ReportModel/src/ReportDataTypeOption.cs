/*
 * Numbers the report data types 0 to 2. GeneralReport (0) is the default in both
 * ReportDataFilterParam and ReportDataResult.
 */
namespace MineTec.ReportModel
{
    /// <summary>
    /// 报表数据类型
    /// </summary>
    public enum ReportDataTypeOption : int
    {
        GeneralReport = 0,
        WeiXinReport = 1,
        WeiXinSessionReport = 2,
    }
}
