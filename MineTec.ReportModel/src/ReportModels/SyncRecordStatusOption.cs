/*
 * Numbers the sync states 0 to 3. Stop (0) is the start status of both SyncRecordInFo and
 * CompanyConfigInFo.
 */
namespace MineTec.ReportModel.ReportModels
{
    /// <summary>
    /// 同步状态
    /// </summary>
    public enum SyncRecordStatusOption : int
    {
        Stop = 0,
        Open = 1,
        Complete = 2,
        Wait = 3,
    }
}
