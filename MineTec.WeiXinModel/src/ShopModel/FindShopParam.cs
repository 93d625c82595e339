/*
 * Holds the reply to a single shop lookup: an error code, a message and one ShopBusinessParam.
 */
namespace MineTec.WeiXinModel.ShopModel
{
    /// <summary>
    /// 查找门店参数
    /// </summary>
    public class FindShopParam
    {
        #region 构造函数
        public FindShopParam()
        {
            errcode = 0;
            errmsg = "";
            // Creating the ShopBusinessParam here also creates its base_info ShopItemBaseParam, so
            // business.base_info can be used on a new object without null checks.
            business = new ShopBusinessParam();
        }
        #endregion

        #region 属性
        /// <summary>
        /// Errcode
        /// </summary>
        [WeldeRio.Utility.Field(Name = "Errcode", Order = 1)]
        public int errcode { get; set; }

        /// <summary>
        /// errmsg
        /// </summary>
        [WeldeRio.Utility.Field(Name = "errmsg", Order = 2)]
        public string errmsg { get; set; }

        /// <summary>
        /// 门店信息
        /// </summary>
        [WeldeRio.Utility.Field(Name = "门店信息", Order = 3)]
        public ShopBusinessParam business { get; set; }
        #endregion
    }
}
