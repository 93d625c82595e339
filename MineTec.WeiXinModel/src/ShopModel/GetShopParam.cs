/*
 * Holds the reply to a shop list query: an error code and message, a list of ShopBusinessParam
 * entries and a total count.
 */
using System.Collections.Generic;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.ShopModel
{
    /// <summary>
    /// 获取门店参数
    /// </summary>
    public class GetShopParam
    {
        #region 构造函数
        public GetShopParam()
        {
            errcode = 0;
            errmsg = "";
            // business_list starts as an empty list rather than null, so it can be looped over at
            // once.
            business_list = new List<ShopBusinessParam>();
            // total_count is stored apart from business_list and nothing here keeps the two equal,
            // so read total_count for the count the reply states and business_list.Count for the
            // entries actually held.
            total_count = 0;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Errcode
        /// </summary>
        [Field(Name = "Errcode", Order = 1)]
        public int errcode { get; set; }

        /// <summary>
        /// errmsg
        /// </summary>
        [Field(Name = "errmsg", Order = 2)]
        public string errmsg { get; set; }

        /// <summary>
        /// 门店信息
        /// </summary>
        [Field(Name = "门店信息", Order = 3)]
        public List<ShopBusinessParam> business_list { get; set; }

        /// <summary>
        /// 门店总数
        /// </summary>
        [Field(Name = "门店总数", Order = 4)]
        public int total_count { get; set; }
        #endregion
    }
}
