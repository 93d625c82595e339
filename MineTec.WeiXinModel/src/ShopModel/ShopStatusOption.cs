/*
 * Five shop states valued 0 to 4, where Default is the zero value.
 */
namespace MineTec.WeiXinModel.ShopModel
{
    public enum ShopStatusOption
    {
        Default,
        Error,
        Checking,
        CheckOk,
        CheckBack
    }
}
