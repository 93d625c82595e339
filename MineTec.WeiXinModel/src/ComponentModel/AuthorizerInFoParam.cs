/*
 * Holds an authorizer account's profile: display name, avatar, account and verification type
 * codes, original ID, alias, QR code link, feature flags, introduction, principal name and mini
 * program details. The constructor replaces every reference member with an empty string or a new
 * object, so a fresh instance can be walked down to MiniProgramInfo.network without null checks.
 * The numeric codes for account type and verification type each live in the id of their own
 * AuthorizerTypeInFo object.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.ComponentModel
{
    public class AuthorizerInFoParam
    {
        public AuthorizerInFoParam()
        {
            nick_name = string.Empty;
            head_img = string.Empty;
            // Two distinct AuthorizerTypeInFo instances are created; if one object were shared,
            // changing the service type id would also change the verification type id.
            service_type_info = new AuthorizerTypeInFo();
            verify_type_info = new AuthorizerTypeInFo();
            user_name = string.Empty;
            alias = string.Empty;
            qrcode_url = string.Empty;
            // Starts with every business feature flag false.
            business_info = new AuthorizerBusinessInFo();
            signature = string.Empty;
            principal_name = string.Empty;
            // Created even for accounts that are not mini programs, so their network and
            // categories lists default to empty rather than null.
            MiniProgramInfo = new MiniprogramInfoParam();
        }
        /// <summary>
        /// 授权方昵称
        /// </summary>
        [Field(Name = "授权方昵称", Order = 1)]
        public string nick_name { get; set; }
        /// <summary>
        /// 授权方头像
        /// </summary>
        [Field(Name = "授权方头像", Order = 2)]
        public string head_img { get; set; }
        /// <summary>
        /// 授权方公众号类型，0代表订阅号，1代表由历史老帐号升级后的订阅号，2代表服务号
        /// </summary>
        [Field(Name = "授权方公众号类型", Order = 3)]
        public AuthorizerTypeInFo service_type_info { get; set; }
        /// <summary>
        /// 授权方认证类型，-1代表未认证，0代表微信认证，1代表新浪微博认证，2代表腾讯微博认证，3代表已资质认证通过但还未通过名称认证，
        /// 4代表已资质认证通过、还未通过名称认证，但通过了新浪微博认证，5代表已资质认证通过、还未通过名称认证，
        /// 但通过了腾讯微博认证
        /// </summary>
        [Field(Name = "授权方认证类型", Order = 4)]
        public AuthorizerTypeInFo verify_type_info { get; set; }
        /// <summary>
        /// 授权方公众号的原始ID
        /// </summary>
        [Field(Name = "授权方公众号的原始ID", Order = 5)]
        public string user_name { get; set; }
        /// <summary>
        /// 授权方公众号所设置的微信号，可能为空
        /// </summary>
        [Field(Name = "授权方公众号所设置的微信号，可能为空", Order = 6)]
        public string alias { get; set; }
        /// <summary>
        /// 二维码图片的URL
        /// </summary>
        [Field(Name = " 二维码图片的URL", Order = 7)]
        public string qrcode_url{get; set;}
        /// <summary>
        /// 用以了解以下功能的开通状况（0代表未开通，1代表已开通）： 
        /// 　开通微信门店功能 
        /// 　开通微信扫商品功能 
        /// 　开通微信支付功能 
        /// 　开通微信卡券功能 
        /// 　开通微信摇一摇功能
        /// </summary>
        [Field(Name = "功能的开通状况", Order = 8)]
        public AuthorizerBusinessInFo business_info { get; set; }
        /// <summary>
        /// 账号介绍
        /// </summary>
        [Field(Name = "账号介绍", Order = 9)]
        public string signature { get; set; }
        /// <summary>
        /// 小程序主体名称
        /// </summary>
        [Field(Name = "小程序主体名称",Order = 10)]
        public string principal_name { get; set; }
        /// <summary>
        /// 当该账户为小程序类型时会返回小程序信息
        /// </summary>
        [Field(Name = "小程序信息",Order = 11)]
        public MiniprogramInfoParam MiniProgramInfo { get; set; }
    }
}
