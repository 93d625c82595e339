/*
 * Builds on ShopBaseParam with a shop status and an update flag in Field Order 19 and 20,
 * following the base class's 1 to 18. A new object starts with status ShopStatusOption.Default and
 * update_status false.
 */
namespace MineTec.WeiXinModel.ShopModel
{
    /// <summary>
    /// 门店单项基础参数
    /// </summary>
    public class ShopItemBaseParam : ShopBaseParam
    {
        #region 构造函数
        public ShopItemBaseParam()
        {
            status = ShopStatusOption.Default;
            update_status = false;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 门店状态
        /// </summary>
        [WeldeRio.Utility.Field(Name = "门店状态", Order = 19)]
        public ShopStatusOption status { get; set; }

        /// <summary>
        /// 更新状态
        /// </summary>
        [WeldeRio.Utility.Field(Name = "更新状态", Order = 20)]
        public bool update_status { get; set; }
        #endregion
    }
}
