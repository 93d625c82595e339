/*
 * Holds a payment service reply in snake_case fields such as return_code, result_code and
 * err_code, whose Field names repeat the property names for the first eleven entries. The
 * constructor starts the object in a failed state: both codes are FAIL, err_code is OPENID_ERROR
 * and return_msg reads 初始化. An object that nothing fills in therefore reads as a failure rather
 * than a success.
 */
using System;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.TenPayModel
{
    /// <summary>
    /// 微信支付返回基类
    /// </summary>
    public class TenPayResultParam
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public TenPayResultParam()
        {
            // With FAIL as the default, a reply that never overwrites return_code is not taken as
            // success.
            return_code = TenPayResultCodeOption.FAIL;
            return_msg = "初始化";
            sign = string.Empty;
            // result_code is a second, separate status from return_code; it too starts as FAIL.
            result_code = TenPayResultCodeOption.FAIL;
            // err_code is an enum and needs some member; OPENID_ERROR is only the starting value
            // and does not mean an OpenID was checked.
            err_code = TenPayErrCodeOption.OPENID_ERROR;
            err_code_des = string.Empty;
            mch_billno = string.Empty;
            mch_id = string.Empty;
            wxappid = string.Empty;
            re_openid = string.Empty;
            // total_amount is an int, so only whole numbers can be held; it starts at 0.
            total_amount = 0;
            // send_time starts at the local time of construction, not at a time reported in a
            // reply.
            send_time = DateTime.Now;
            send_listid = string.Empty;
        }

        /// <summary>
        /// 返回状态
        /// </summary>
        [Field(Name = "return_code", Order = 1)]
        public TenPayResultCodeOption return_code { get; set; }

        /// <summary>
        /// 返回消息
        /// </summary>
        [Field(Name = "return_msg", Order = 2)]
        public string return_msg { get; set; }

        /// <summary>
        /// 签名结果
        /// </summary>
        [Field(Name = "sign", Order = 3)]
        public string sign { get; set; }

        /// <summary>
        /// 红包发送结果 SUCCESS FAIL 发放中
        /// </summary>
        [Field(Name = "result_code", Order = 4)]
        public TenPayResultCodeOption result_code { get; set; }

        /// <summary>
        /// 红包错误码
        /// </summary>
        [Field(Name = "err_code", Order = 5)]
        public TenPayErrCodeOption err_code { get; set; }

        /// <summary>
        /// 错误描述信息
        /// </summary>
        [Field(Name = "err_code_des", Order = 6)]
        public string err_code_des { get; set; }

        /// <summary>
        /// 商户订单号
        /// </summary>
        [Field(Name = "mch_billno", Order = 7)]
        public string mch_billno { get; set; }

        /// <summary>
        /// 商户ID
        /// </summary>
        [Field(Name = "mch_id", Order = 8)]
        public string mch_id { get; set; }

        /// <summary>
        /// AppID
        /// </summary>
        [Field(Name = "wxappid", Order = 9)]
        public string wxappid { get; set; }

        /// <summary>
        /// 用户OpenID
        /// </summary>
        [Field(Name = "re_openid", Order = 10)]
        public string re_openid { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        [Field(Name = "total_amount", Order = 11)]
        public int total_amount { get; set; }

        /// <summary>
        /// 发送时间
        /// </summary>
        [Field(Name = "发送时间", Order = 12)]
        public DateTime send_time { get; set; }

        /// <summary>
        /// 调用成功的微信扣款单号
        /// </summary>
        [Field(Name = "微信单号", Order = 13)]
        public string send_listid { get; set; }
    }
}
