/*
 * Five data sync states valued 0 to 4, where Not is the default.
 */
namespace MineTec.WeiXinModel.ParamModel
{
    public enum SyncWeiXinDataStatusOption
    {
        Not,
        Wait,
        Syncing,
        Ok,
        Error
    }
}
