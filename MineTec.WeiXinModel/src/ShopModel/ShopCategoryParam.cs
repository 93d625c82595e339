/*
 * Holds a shop category reply: an error code, a message and the category names as a list of
 * strings, tagged in Field Order 1 to 3.
 */
using System.Collections.Generic;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.ShopModel
{
    /// <summary>
    /// 门店类目参数
    /// </summary>
    public class ShopCategoryParam
    {
        #region 构造函数
        public ShopCategoryParam()
        {
            errcode = 0;
            errmsg = string.Empty;
            // category_list starts empty, so a new object, or a reply that never fills it, yields
            // zero categories rather than null.
            category_list = new List<string>();
        }
        #endregion

        #region 属性
        /// <summary>
        /// errcode
        /// </summary>
        [Field(Name = "errcode", Order = 1)]
        public int errcode { get; set; }

        /// <summary>
        /// errmsg
        /// </summary>
        [Field(Name = "errmsg", Order = 2)]
        public string errmsg { get; set; }

        /// <summary>
        /// 门店类目表
        /// </summary>
        [Field(Name = "门店类目表", Order = 3)]
        public List<string> category_list { get; set; }
        #endregion
    }
}
