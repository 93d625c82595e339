/*
 * Numbers the guest source channels 0 to 11 to line up with the source list in
 * GuestFileterParam.SourceType's summary. All (0) is that property's default.
 */
namespace MineTec.ReportModel.FilterParam
{
    /// <summary>
    /// 访客来源渠道类型
    /// </summary>
    public enum GuestSourceTypeOption : int
    {
        All = 0,
        DefaultSubscribe = 1,
        DefaultQrcode = 2,
        Qrcode = 3,
        GuestQrcode = 4,
        SoruceName = 5,
        ACCOUNT_MIGRATION = 6,
        PROFILE_CARD = 7,
        PROFILE_LINK = 8,
        PROFILE_ITEM = 9,
        PAID = 10,
        OTHERS = 11,
    }
}
