/*
 * Numbers the data types a SyncRecordInFo row can track, 0 to 9. Because each value is explicit,
 * reordering the members keeps every number. Unknown (0) is a new record's SyncType.
 */
namespace MineTec.ReportModel.ReportModels
{
    /// <summary>
    /// 同步数据类型
    /// </summary>
    public enum SyncRecordTypeOption : int
    {
        Unknown = 0,
        WeiXinHistorySessionInFo = 1,
        WeiXinHistoryMessageInFo = 2,
        WeiXinClientInFo = 3,
        GuestTagInFo = 4,
        UserSessionStatisticsRecord = 5,
        QrcodeInFo = 6,
        WeiXinDayReport = 7,
        WeiXinMonthHistory = 8,
        GuestTagReport = 9,
    }
}
