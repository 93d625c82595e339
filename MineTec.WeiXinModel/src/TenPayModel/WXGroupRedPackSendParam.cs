/*
 * Carries the request fields for sending a group red packet: merchant and app identifiers, the
 * recipient OpenID, total amount and count, wishing text, activity name, remark, a random string
 * and the signature. Every string starts empty, both counts start at 0 and amt_type starts at
 * ALL_RAND. The amount, count and identifiers therefore stay empty or zero until a caller sets
 * them. The Field attributes number the properties from 1 to 13.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.TenPayModel
{
    /// <summary>
    /// 群红包发送参数
    /// </summary>
    public class WXGroupRedPackSendParam
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public WXGroupRedPackSendParam()
        {
            sign = string.Empty;
            mch_billno = string.Empty;
            mch_id = string.Empty;
            wxappid = string.Empty;
            send_name = string.Empty;
            re_openid = string.Empty;
            // total_amount and total_num both start at 0, unlike WXRedPackSendParam, where
            // total_num starts at 1.
            total_amount = 0;
            // amt_type is the only string given a non-empty default, the ALL_RAND value named in
            // its own summary.
            amt_type = "ALL_RAND";
            total_num = 0;
            wishing = string.Empty;
            act_name = string.Empty;
            remark = string.Empty;
            // nonce_str starts empty; nothing here generates the random string, so a caller has to
            // supply it.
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
        /// 公众账号AppID
        /// </summary>
        [Field(Name = "公众账号AppID", Order = 4)]
        public string wxappid { get; set; }
        /// <summary>
        /// 商户名称
        /// </summary>
        [Field(Name = "商户名称", Order = 5)]
        public string send_name { get; set; }
        /// <summary>
        /// 用户OpenID
        /// </summary>
        [Field(Name = "用户OpenID", Order = 6)]
        public string re_openid { get; set; }
        /// <summary>
        /// 付款金额
        /// </summary>
        [Field(Name = "付款金额", Order = 7)]
        public int total_amount { get; set; }
        /// <summary>
        /// 红包金额设置方式 ALL_RAND 
        /// </summary>
        [Field(Name = "红包金额设置方式", Order = 8)]
        public string amt_type { get; set; }
        /// <summary>
        /// 红包发放总人数
        /// </summary>
        [Field(Name = "红包发放总人数", Order = 9)]
        public int total_num { get; set; }
        /// <summary>
        /// 红包祝福语
        /// </summary>
        [Field(Name = "红包祝福语", Order = 10)]
        public string wishing { get; set; }
        /// <summary>
        /// 活动名称
        /// </summary>
        [Field(Name = "活动名称", Order = 11)]
        public string act_name { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [Field(Name = "备注", Order = 12)]
        public string remark { get; set; }
        /// <summary>
        /// 随机字符串
        /// </summary>
        [Field(Name = "随机字符串", Order = 13)]
        public string nonce_str { get; set; }
    }
}
