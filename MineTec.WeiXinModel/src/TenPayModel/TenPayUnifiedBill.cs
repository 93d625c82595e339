using WeldeRio.Utility;

namespace MineTec.WeiXinModel.TenPayModel
{
    /// <summary>
    /// 微信支付统一支付单
    /// </summary>
    public class TenPayUnifiedBill
    {

    }
}
