/*
 * Calls the Tencent map reverse-geocoding web service to turn a coordinate pair into an address,
 * and defines the classes its JSON reply is converted into. GetMapValue formats the request with
 * TencentKey and the numeric coordinate type, sends it through HttpHelper.Get, and converts the
 * reply with ConvertEntity.JsonExtend.ToEntity only when the text reports status 0. Every failure
 * path, including a thrown exception, ends in a null result, so callers must check for null. The
 * result classes fill every member in their constructors, so a new instance has empty strings and
 * nested objects rather than nulls.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
namespace WeldeRio.Utility
{
    /// <summary>
    /// 工具_腾讯 （引用腾讯API）
    /// </summary>
    public static class TencentUtil
    {
         #region 参数
        /// <summary>
        /// 腾讯地图 Key （用户必须先登陆：http://lbs.qq.com/key.html，申请Key）
        /// </summary>
        public static string TencentKey = "YOUR-TENCENT-MAP-KEY";
        #endregion
        /// <summary>
        /// 腾讯-地图API
        /// </summary>
        public static class Map
        {
            #region 获取详细的地址信息 逆地址解析（坐标位置描述）
            /// <summary>
            /// 获取精准地理位置
            /// </summary>
            /// <param name="lat">经度</param>
            /// <param name="log">纬度</param>
            /// <param name="CoordType">坐标类型</param>
            /// <returns></returns>
            public static TenMapResult GetMapValue(string lat, string log,TencentMapCoordType CoordType = TencentMapCoordType.Google,int Timeout = 3)
            {
                TenMapResult tresult = null;
                try
                {
                    // The location parameter is lat and log joined by a comma, in that order.
                    // coord_type is the enum's integer value, e.g. the default Google sends 4.
                    // Timeout is passed unchanged to HttpHelper.Get.
                    HttpRequestResultParam tresultString = HttpHelper.Get(string.Format("http://apis.map.qq.com/ws/geocoder/v1/?location={0}&coord_type={1}&get_poi=0&poi_options=address_format=short&key={2}&output=json",
                                                                                    lat + "," + log,
                                                                                    ((int)CoordType).ToString(),
                                                                                    TencentKey), Timeout);
                    // The status test is a plain text search for "status": 0 with exactly one
                    // space after the colon. A reply spaced any other way is treated as a failure
                    // and yields null, and Trim does not change spacing inside the text.
                    if (tresultString.Status && !string.IsNullOrEmpty(tresultString.ResultString) && tresultString.ResultString.Trim().Contains("\"status\": 0"))
                    {
                        // Only a reply that passed the test is converted. A conversion that throws
                        // is caught below and recorded, and the method returns null.
                        tresult = ConvertEntity.JsonExtend.ToEntity<TenMapResult>(tresultString.ResultString);
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                return tresult;
            }
            /// <summary>
            /// 返回数据
            /// </summary>
            public class TenMapResult
            {
                /// <summary>
                /// Starts with status 0, an empty message and an empty result object, so members of
                /// a new instance can be read without null checks.
                /// </summary>
                public TenMapResult()
                {
                    this.status = 0;
                    this.message = string.Empty;
                    this.result = new TenMapValue();
                }
                /// <summary>
                /// 状态 (0 正常，1 参数错误，2 密钥不存在，3 密钥无权限(调用了没有权限的服务)，4 配额校验失败，9 非法密钥(密钥被删除或为禁用)，310 请求来源未被授权)
                /// </summary>
                [Field(Name = "状态", Order = 1)]
                public int status { get; set; }
                /// <summary>
                /// 消息
                /// </summary>
                [Field(Name = "消息", Order = 2)]
                public string message { get; set; }
                /// <summary>
                /// 结果数据
                /// </summary>
                [Field(Name = "结果", Order = 3)]
                public TenMapValue result { get; set; }
            }
            /// <summary>
            /// 数据类
            /// </summary>
            public class TenMapValue
            {
                public TenMapValue()
                {
                    this.address = string.Empty;
                    // Nested objects are created up front, so reading
                    // result.address_component.city on a new instance gives an empty string rather
                    // than a null reference.
                    this.formatted_addresses = new TenMapFormatted();
                    this.address_component = new TenMapComponent();
                }
                /// <summary>
                /// 地址
                /// </summary>
                [Field(Name = "地址", Order = 1)]
                public string address { get; set; }
                /// <summary>
                /// 结果数据
                /// </summary>
                [Field(Name = "描述", Order = 2)]
                public TenMapFormatted formatted_addresses { get; set; }
                /// <summary>
                /// 地址信息
                /// </summary>
                [Field(Name = "详细地址", Order = 3)]
                public TenMapComponent address_component { get; set; }
            }
            /// <summary>
            /// 表述
            /// </summary>
            public class TenMapFormatted
            {
                public TenMapFormatted()
                {
                    // Both descriptions start as empty strings.
                    this.recommend = string.Empty;
                    this.rough = string.Empty;
                }
                /// <summary>
                /// 推荐信息
                /// </summary>
                [Field(Name = "描述", Order = 1)]
                public string recommend { get; set; }
                /// <summary>
                /// 大概位置
                /// </summary>
                [Field(Name = "位置", Order = 2)]
                public string rough { get; set; }
            }
            /// <summary>
            /// 地址
            /// </summary>
            public class TenMapComponent
            {
                public TenMapComponent()
                {
                    // Every address part starts as an empty string, so a part that is never
                    // assigned is not null.
                    this.nation = string.Empty;
                    this.province = string.Empty;
                    this.city = string.Empty;
                    this.district = string.Empty;
                    this.street = string.Empty;
                    this.street_number = string.Empty;
                }
                /// <summary>
                /// 国家
                /// </summary>
                [Field(Name = "国际", Order = 1)]
                public string nation { get; set; }
                /// <summary>
                /// 省份
                /// </summary>
                [Field(Name = "省", Order = 2)]
                public string province { get; set; }
                /// <summary>
                /// 市
                /// </summary>
                [Field(Name = "市", Order = 3)]
                public string city { get; set; }
                /// <summary>
                /// 区
                /// </summary>
                [Field(Name = "区", Order = 4)]
                public string district { get; set; }
                /// <summary>
                /// 街道
                /// </summary>
                [Field(Name = "街道", Order = 5)]
                public string street { get; set; }
                /// <summary>
                /// 门牌
                /// </summary>
                [Field(Name = "门牌", Order = 6)]
                public string street_number { get; set; }
            }
            /// <summary>
            /// 腾讯地图坐标类型
            /// </summary>
            public enum TencentMapCoordType
            {
                #region 枚举数据类型
                /// <summary>
                /// gps坐标
                /// </summary>
                GPS = 0,
                /// <summary>
                /// 搜狗坐标系
                /// </summary>
                Sogou = 1,
                /// <summary>
                /// 百度坐标系
                /// </summary>
                Baidu = 2,
                /// <summary>
                /// mapbar地图坐标系
                /// </summary>
                Mapbar = 3,
                /// <summary>
                /// google地图坐标系
                /// </summary>
                Google = 4,
                /// <summary>
                /// 搜狗转换
                /// </summary>
                Sogou2 = 5,
                #endregion
            }
            #endregion
        }
    }
}
