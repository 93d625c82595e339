/*
 * Lists the guest view types by fixed number. GuestView (0) is GuestFileterParam's default
 * ViewType.
 */
namespace MineTec.ReportModel.FilterParam
{
    /// <summary>
    /// 访客视图类型
    /// </summary>
    public enum GuestViewTypeOption : int
    {
        GuestView = 0,
        AppView = 1,
        SourceView = 2,
        UserView = 3,
    }
}
