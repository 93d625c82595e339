/*
 * Carries the fields for querying a red packet send: signature, merchant bill number, merchant ID,
 * appid, bill type and random string, all as strings. Unlike the send parameter classes, it names
 * the app field appid rather than wxappid.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.TenPayModel
{
    /// <summary>
    /// 红包发送查询参数
    /// </summary>
    public class WXRedPackRequestParam
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public WXRedPackRequestParam()
        {
            sign = string.Empty;
            mch_billno = string.Empty;
            mch_id = string.Empty;
            appid = string.Empty;
            // bill_type is the only field with a non-empty default, MCHT; every other field starts
            // empty and has to be filled in.
            bill_type = "MCHT";
            nonce_str = string.Empty;
        }

        /// <summary>
        /// 签名
        /// </summary>
        [Field(Name = "签名", Order = 1)]
        public string sign { get; set; }
        /// <summary>
        /// 商户订单号
        /// </summary>
        [Field(Name = "商户订单号", Order = 2)]
        public string mch_billno { get; set; }
        /// <summary>
        /// 商户号
        /// </summary>
        [Field(Name = "商户号", Order = 3)]
        public string mch_id { get; set; }
        /// <summary>
        /// appid
        /// </summary>
        [Field(Name = "appid", Order = 4)]
        public string appid { get; set; }
        /// <summary>
        /// 订单类型
        /// </summary>
        [Field(Name = "订单类型", Order = 5)]
        public string bill_type { get; set; }
        /// <summary>
        /// 随机字符串
        /// </summary>
        [Field(Name = "随机字符串", Order = 6)]
        public string nonce_str { get; set; }
    }
}
