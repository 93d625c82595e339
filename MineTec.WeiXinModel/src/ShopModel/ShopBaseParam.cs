/*
 * Defines the shop data shapes. ShopBaseParam holds a shop's business and branch names, province,
 * city, district and street, phone, categories, coordinates, photos, special services, hours,
 * average price, sid, introduction and recommended items in Field Order 1 to 18. ShopPhotoParam
 * wraps one photo URL for its photo_list. UploadShopImgResultParam holds an image upload reply
 * with url, errcode and errmsg. ShopItemBaseParam builds on ShopBaseParam with two more fields.
 * Strings and lists start empty, apart from a few non-empty defaults.
 */
using System.Collections.Generic;
using MineTec.WeiXinModel.ReturnModel;

using WeldeRio.Utility;

namespace MineTec.WeiXinModel.ShopModel
{
    /// <summary>
    /// 门店基础参数
    /// </summary>
    public class ShopBaseParam
    {
        #region 构造函数
        public ShopBaseParam()
        {
            business_name = string.Empty;
            branch_name = string.Empty;
            province = string.Empty;
            city = string.Empty;
            district = string.Empty;
            address = string.Empty;
            telephone = string.Empty;
            // categories starts as a one-element array whose element is null, not as an empty
            // array. Until it is set, categories.Length is 1 and categories[0] is null, so code
            // that loops over it must allow for that null.
            categories = new string[1];
            // offset_type starts at 1, while longitude and latitude start at 0, so an unset shop
            // has coordinates (0, 0).
            offset_type = 1;
            longitude = 0;
            latitude = 0;
            photo_list = new List<ShopPhotoParam>();
            special = string.Empty;
            // open_time and avg_price start at "08:00-22:00" and 1 rather than empty and zero, so
            // a new object carries these values unless a caller replaces them.
            open_time = "08:00-22:00";
            avg_price = 1;
            sid = string.Empty;
            introduction = string.Empty;
            recommend = string.Empty;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 商户名称
        /// </summary>
        [Field(Name = "商户名称", Order = 1)]
        public string business_name { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        [Field(Name = "门店名称", Order = 2)]
        public string branch_name { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        [Field(Name = "省份", Order = 3)]
        public string province { get; set; }

        /// <summary>
        /// 市
        /// </summary>
        [Field(Name = "市", Order = 4)]
        public string city { get; set; }

        /// <summary>
        /// 区
        /// </summary>
        [Field(Name = "区", Order = 5)]
        public string district { get; set; }

        /// <summary>
        /// 街道
        /// </summary>
        [Field(Name = "街道", Order = 6)]
        public string address { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        [Field(Name = "电话", Order = 7)]
        public string telephone { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        [Field(Name = "类型", Order = 8)]
        public string[] categories { get; set; }

        /// <summary>
        /// 坐标类型
        /// </summary>
        [Field(Name = "坐标类型", Order = 9)]
        public int offset_type { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        [Field(Name = "经度", Order = 10)]
        public double longitude { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        [Field(Name = "纬度", Order = 11)]
        public double latitude { get; set; }

        /// <summary>
        /// 图片
        /// </summary>
        [Field(Name = "图片", Order = 12)]
        public List<ShopPhotoParam> photo_list { get; set; }

        /// <summary>
        /// 特殊服务
        /// </summary>
        [Field(Name = "特殊服务", Order = 13)]
        public string special { get; set; }

        /// <summary>
        /// 营业时间
        /// </summary>
        [Field(Name = "营业时间", Order = 14)]
        public string open_time { get; set; }

        /// <summary>
        /// 人均价格
        /// </summary>
        [Field(Name = "人均价格", Order = 15)]
        public int avg_price { get; set; }

        /// <summary>
        /// 商户ID
        /// </summary>
        [Field(Name = "商户ID", Order = 16)]
        public string sid { get; set; }

        /// <summary>
        /// 商户介绍
        /// </summary>
        [Field(Name = "商户介绍", Order = 17)]
        public string introduction { get; set; }

        /// <summary>
        /// 推荐品
        /// </summary>
        [Field(Name = "推荐品", Order = 18)]
        public string recommend { get; set; }
        #endregion
    }

    /// <summary>
    /// 门店图片参数
    /// </summary>
    public class ShopPhotoParam
    {
        #region 构造函数
        public ShopPhotoParam()
        {
            // photo_url starts empty, so a new ShopPhotoParam added to photo_list holds an empty
            // URL until it is set.
            photo_url = string.Empty;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 图片URL
        /// </summary>
        [Field(Name = "图片URL", Order = 1)]
        public string photo_url { get; set; }
        #endregion
    }

    /// <summary>
    /// 上传图片结果参数
    /// </summary>
    public class UploadShopImgResultParam
    {
        #region 构造函数
        public UploadShopImgResultParam()
        {
            // UploadShopImgResultParam starts with an empty url and errcode 0. Its properties have
            // no Field attributes, unlike those of ShopBaseParam and ShopPhotoParam.
            url = string.Empty;
            errcode = 0;
            errmsg = "";
        }
        #endregion

        #region 属性
        public string url { get; set; }

        public int errcode { get; set; }

        public string errmsg { get; set; }

        #endregion
    }
}
