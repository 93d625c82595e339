/*
 * Numbers the kinds of sync project 0 to 3. Unknown (0) is the start value of every field of this
 * type here, including ProjectType, which is left at its enum default.
 */
namespace MineTec.ReportModel.ReportModels
{
    /// <summary>
    /// 同步项目类型
    /// </summary>
    public enum SyncProjectTypeOption : int
    {
        Unknown = 0,
        WeiXin = 1,
        Company = 2,
        WebChat = 3,
    }
}
