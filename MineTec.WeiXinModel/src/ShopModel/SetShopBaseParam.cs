/*
 * Holds shop settings keyed by poi_id: phone, photos, recommended items, special features,
 * introduction, opening hours and average price. These are a subset of ShopBaseParam's fields, but
 * the class does not derive from ShopBaseParam. Each field carries a Field attribute in Order 1 to
 * 8.
 */
using System.Collections.Generic;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.ShopModel
{
    /// <summary>
    /// 设置门店参数
    /// </summary>
    public class SetShopBaseParam
    {
        #region 构造函数
        public SetShopBaseParam()
        {
            poi_id = string.Empty;
            telephone = string.Empty;
            // photo_list starts as an empty list, so photos can be added without first creating
            // it.
            photo_list = new List<ShopPhotoParam>();
            recommend = string.Empty;
            special = string.Empty;
            introduction = string.Empty;
            // open_time starts empty and avg_price starts at 0, while ShopBaseParam starts them at
            // "08:00-22:00" and 1, so the two classes give different defaults for the same fields.
            open_time = string.Empty;
            avg_price = 0;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 微信门店编号
        /// </summary>
        [Field(Name = "微信门店编号", Order = 1)]
        public string poi_id { get; set; }

        /// <summary>
        /// 门店电话
        /// </summary>
        [Field(Name = "门店电话", Order = 2)]
        public string telephone { get; set; }

        /// <summary>
        /// 门店图片
        /// </summary>
        [Field(Name = "门店图片", Order = 3)]
        public List<ShopPhotoParam> photo_list { get; set; }

        /// <summary>
        /// 推荐品
        /// </summary>
        [Field(Name = "推荐品", Order = 4)]
        public string recommend { get; set; }

        /// <summary>
        /// 特色
        /// </summary>
        [Field(Name = "特色", Order = 5)]
        public string special { get; set; }

        /// <summary>
        /// 商户介绍
        /// </summary>
        [Field(Name = "商户介绍", Order = 6)]
        public string introduction { get; set; }

        /// <summary>
        /// 营业时间
        /// </summary>
        [Field(Name = "营业时间", Order = 7)]
        public string open_time { get; set; }

        /// <summary>
        /// 人均价格
        /// </summary>
        [Field(Name = "人均价格", Order = 8)]
        public int avg_price { get; set; }
        #endregion
    }
}
