/*
 * Lists by number the date fields a guest filter can pick. LastTime (0) is the default TimeField
 * of GuestFileterParam.
 */
namespace MineTec.ReportModel.FilterParam
{
    /// <summary>
    /// 日期筛选字段
    /// </summary>
    public enum FilterTimeFieldOption : int
    {
        LastTime = 0,
        FirstTime = 1,
        LastReceiveTime = 2,
    }
}
