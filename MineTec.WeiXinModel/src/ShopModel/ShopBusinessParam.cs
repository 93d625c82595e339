/*
 * Wraps one shop's ShopItemBaseParam as base_info, which the constructor creates, so it is never
 * null on a new object.
 */
namespace MineTec.WeiXinModel.ShopModel
{
    /// <summary>
    /// 门店业务参数
    /// </summary>
    public class ShopBusinessParam
    {
        public ShopBusinessParam()
        {
            base_info = new ShopItemBaseParam();
        }

        /// <summary>
        /// 门店信息
        /// </summary>
        [WeldeRio.Utility.Field(Name = "门店信息", Order = 1)]
        public ShopItemBaseParam base_info { get; set; }
    }
}
