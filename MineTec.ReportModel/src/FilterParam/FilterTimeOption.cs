/*
 * Lists the time ranges a filter can pick, numbered 0 to 8. All (0) is the starting FilterTime in
 * every filter class here.
 */
namespace MineTec.ReportModel.FilterParam
{
    /// <summary>
    /// 时间筛选选项
    /// </summary>
    public enum FilterTimeOption : int
    {
        All = 0,
        Custom = 1,
        Today = 2,
        Yesterday = 3,
        Week = 4,
        LastWeek = 5,
        Month = 6,
        LastMonth = 7,
        Year = 8,
    }
}
