/*
 * Defines the result-set kinds for WeiXin history queries, each pinned to an explicit int from 0
 * to 6.
 */
namespace MineTec.ReportModel.FilterParam
{
    /// <summary>
    /// 微信历史信息结果集类型
    /// </summary>
    public enum WeiXinHistoryViewTypeOption : int
    {
        AppView = 0,
        ClientView = 1,
        SessionView = 2,
        DayGuestView = 3,
        HourGuestView = 4,
        QrcodeView = 5,
        UserView = 6,
    }
}
