/*
 * Holds five on/off flags for business features of an authorizer account, each starting false.
 */
using WeldeRio.Utility;



namespace MineTec.WeiXinModel.ComponentModel
{
    /// <summary>
    /// 授权方企业目录信息
    /// </summary>
    public class AuthorizerBusinessInFo
    {
        /// <summary>
        /// The flags are plain bools, while AuthorizerInFoParam's comment on business_info speaks
        /// of 0 and 1, so any numeric source must be turned into true or false. Setting false here
        /// only restates the bool default, so a new instance reports every feature as not opened.
        /// </summary>
        public AuthorizerBusinessInFo()
        {
            open_store = false;
            open_scan = false;
            open_pay = false;
            open_card = false;
            open_shake = false;
        }

        /// <summary>
        ///  是否开通微信门店功能
        /// </summary>
        [Field(Name = "是否开通微信门店功能", Order = 1)]
        public bool open_store { get; set; }

        /// <summary>
        ///  是否开通微信扫商品功能
        /// </summary>
        [Field(Name = "是否开通微信扫商品功能", Order = 2)]
        public bool open_scan { get; set; }

        /// <summary>
        ///   是否开通微信支付功能
        /// </summary>
        [Field(Name = "是否开通微信支付功能", Order = 3)]
        public bool open_pay { get; set; }


        /// <summary>
        ///  是否开通微信卡券功能
        /// </summary>
        [Field(Name = "是否开通微信卡券功能", Order = 4)]
        public bool open_card { get; set; }

        /// <summary>
        /// 是否开通微信摇一摇功能
        /// </summary>
        [Field(Name = "是否开通微信摇一摇功能", Order = 5)]
        public bool open_shake { get; set; }

    }
}
