/*
 * Holds a shop as a stored record. It derives from TableTemplate, is tagged DbTableSet(1), and
 * uses its own ID as primary key, separate from the PoiID. It carries the same kind of data as
 * ShopItemBaseParam in flattened form: Categories and PhotoList are single strings instead of an
 * array and a list. It also adds ShopUserID and ShopUserName, a creator by ID and name, and a
 * creation time. Field Order runs from 1 to 25.
 */
using MineTec.WeiXinModel.ReturnModel;

using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.ShopModel
{
    /// <summary>
    /// 门店类目启用表
    /// </summary>
    [DbTableSet(1)]
    public class ShopInFo : TableTemplate
    {
        #region 构造函数
        public ShopInFo()
        {
            // ID is the primary key and PoiID is a separate field. Both start empty, so a new
            // record has neither until they are assigned.
            ID = string.Empty;
            PoiID = string.Empty;
            BusinessName = string.Empty;
            Name = string.Empty;
            Province = string.Empty;
            City = string.Empty;
            District = string.Empty;
            Address = string.Empty;
            TeletPhone = string.Empty;
            // Categories is a single string rather than the string array used by ShopBaseParam, so
            // any conversion between the two happens outside this class.
            Categories = string.Empty;
            Longitude = 0;
            Latitude = 0;
            // PhotoList is likewise a single string rather than the List<ShopPhotoParam> used by
            // ShopBaseParam.
            PhotoList = string.Empty;
            Special = string.Empty;
            Introduction = string.Empty;
            Recommend = string.Empty;
            // OpenTime starts empty and AvgPrice starts at 0, not at the "08:00-22:00" and 1 that
            // ShopBaseParam starts with.
            OpenTime = string.Empty;
            AvgPrice = 0;
            // Status and UpdateStatus match status and update_status in ShopItemBaseParam,
            // including their Field Order 19 and 20 and their starting values of
            // ShopStatusOption.Default and false.
            Status = ShopStatusOption.Default;
            UpdateStatus = false;
            ShopUserID = string.Empty;
            ShopUserName = string.Empty;
            CreateUserID = string.Empty;
            CreateUserName = string.Empty;
            // CreateTime takes DateTime.Now, which is local time, at the moment of construction.
            CreateTime = System.DateTime.Now;
        }
        #endregion

        #region 属性

        /// <summary>
        /// ID
        /// </summary>
        [PrimaryKey]
        [Field(Name = "ID", Order = 1)]
        public string ID { get; set; }

        /// <summary>
        /// 微信门店ID
        /// </summary>
        [Field(Name = "微信门店ID", Order = 2)]
        public string PoiID { get; set; }

        /// <summary>
        /// 商户名称
        /// </summary>
        [Field(Name = "商户名称", Order = 3)]
        public string BusinessName { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        [Field(Name = "门店名称", Order = 4)]
        public string Name { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        [Field(Name = "省份", Order = 5)]
        public string Province { get; set; }

        /// <summary>
        /// 市
        /// </summary>
        [Field(Name = "市", Order = 6)]
        public string City { get; set; }

        /// <summary>
        /// 区
        /// </summary>
        [Field(Name = "区", Order = 7)]
        public string District { get; set; }

        /// <summary>
        /// 街道
        /// </summary>
        [Field(Name = "街道", Order = 8)]
        public string Address { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        [Field(Name = "电话", Order = 9)]
        public string TeletPhone { get; set; }

        /// <summary>
        /// 门店类目
        /// </summary>
        [Field(Name = "门店类目", Order = 10)]
        public string Categories { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        [Field(Name = "经度", Order = 11)]
        public double Longitude { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        [Field(Name = "纬度", Order = 12)]
        public double Latitude { get; set; }

        /// <summary>
        /// 图片
        /// </summary>
        [Field(Name = "图片", Order = 13)]
        public string PhotoList { get; set; }

        /// <summary>
        /// 特殊服务
        /// </summary>
        [Field(Name = "特殊服务", Order = 14)]
        public string Special { get; set; }

        /// <summary>
        /// 商户介绍
        /// </summary>
        [Field(Name = "商户介绍", Order = 15)]
        public string Introduction { get; set; }

        /// <summary>
        /// 推荐品
        /// </summary>
        [Field(Name = "推荐品", Order = 16)]
        public string Recommend { get; set; }

        /// <summary>
        /// 营业时间
        /// </summary>
        [Field(Name = "营业时间", Order = 17)]
        public string OpenTime { get; set; }

        /// <summary>
        /// 人均单价
        /// </summary>
        [Field(Name = "人均单价", Order = 18)]
        public int AvgPrice { get; set; }

        /// <summary>
        /// 门店状态
        /// </summary>
        [Field(Name = "门店状态", Order = 19)]
        public ShopStatusOption Status { get; set; }

        /// <summary>
        /// 更新状态
        /// </summary>
        [Field(Name = "更新状态", Order = 20)]
        public bool UpdateStatus { get; set; }

        /// <summary>
        /// 店长
        /// </summary>
        [Field(Name = "店长", Order = 21)]
        public string ShopUserID { get; set; }

        /// <summary>
        /// 店长
        /// </summary>
        [Field(Name = "店长", Order = 22)]
        public string ShopUserName { get; set; }

        /// <summary>
        /// 建立人
        /// </summary>
        [Field(Name = "建立人", Order = 23)]
        public string CreateUserID { get; set; }

        /// <summary>
        /// 建立人
        /// </summary>
        [Field(Name = "建立人", Order = 24)]
        public string CreateUserName { get; set; }

        /// <summary>
        /// 建立时间
        /// </summary>
        [Field(Name = "建立时间", Order = 25)]
        public System.DateTime CreateTime { get; set; }

        #endregion
    }
}
