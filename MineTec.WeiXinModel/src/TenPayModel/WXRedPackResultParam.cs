/*
 * Holds the result of a red packet query: return and business status, error details, bill numbers,
 * the packet's status, send type and kind, count, total and refund amounts, times and texts. It
 * also holds hblist, a list of WXGroupRedPackResultParam entries, each giving one receiver's
 * OpenID, amount and receive time. The constructor starts every status it sets at a failure or
 * base member and every time at now, so an object that nothing fills reads as failed. Property
 * casing is mixed, as in Total_num and Send_time, and the names are used as they stand.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.TenPayModel
{
    /// <summary>
    /// 红包查询结果模型
    /// </summary>
    public class WXRedPackResultParam
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public WXRedPackResultParam()
        {
            // return_code uses TenPayReturnCodeOption, while result_code uses
            // TenPayResultCodeOption; both start at FAIL.
            return_code = TenPayReturnCodeOption.FAIL;
            return_msg = string.Empty;
            sign = string.Empty;
            result_code = TenPayResultCodeOption.FAIL;
            // err_code is the one status property this constructor leaves out, so it keeps
            // default(TenPayErrCodeOption), the value 0, whether or not a member has that value.
            err_code_des = string.Empty;
            mch_billno = string.Empty;
            mch_id = string.Empty;
            detail_id = string.Empty;
            // status starts at FAILED, send_type at API and hb_type at NORMAL; these are starting
            // members, not values read from a reply.
            status = WXRedPackResultStatusOption.FAILED;
            send_type = WXRedPackResultSendTypeOption.API;
            hb_type = WXRedPackResultTypeOption.NORMAL;
            // Counts and amounts are ints that start at 0, and Refund_amount also starts at 0.
            Total_num = 0;
            Total_amount = 0;
            reason = string.Empty;
            // Send_time and Refund_time both start at the local time of construction, so a refund
            // time on an unfilled object does not mean a refund happened.
            Send_time = DateTime.Now;
            Refund_time = DateTime.Now;
            Refund_amount = 0;
            wishing = string.Empty;
            Remark = string.Empty;
            Act_name = string.Empty;
            // hblist starts as an empty list, so a result with no receiver entries has Count 0 and
            // can be enumerated without a null check.
            hblist = new List<WXGroupRedPackResultParam>();
        }

        /// <summary>
        /// 返回状态码
        /// </summary>
        [Field(Name = "返回状态", Order = 1)]
        public TenPayReturnCodeOption return_code { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        [Field(Name = "返回信息", Order = 2)]
        public string return_msg { get; set; }
        /// <summary>
        /// 签名
        /// </summary>
        [Field(Name = "签名", Order = 3)]
        public string sign { get; set; }
        /// <summary>
        /// 业务结果
        /// </summary>
        [Field(Name = "业务结果", Order = 4)]
        public TenPayResultCodeOption result_code { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        [Field(Name = "错误编码", Order = 5)]
        public TenPayErrCodeOption err_code { get; set; }
        /// <summary>
        /// 详细描述
        /// </summary>
        [Field(Name = "错误描述", Order = 6)]
        public string err_code_des { get; set; }
        /// <summary>
        /// 商户订单号
        /// </summary>
        [Field(Name = "商户订单号", Order = 7)]
        public string mch_billno { get; set; }
        /// <summary>
        /// 商户号
        /// </summary>
        [Field(Name = "商户号", Order = 8)]
        public string mch_id { get; set; }
        /// <summary>
        /// 红包单号
        /// </summary>
        [Field(Name = "红包单号", Order = 9)]
        public string detail_id { get; set; }
        /// <summary>
        /// 红包状态
        /// </summary>
        [Field(Name = "红包状态", Order = 10)]
        public WXRedPackResultStatusOption status { get; set; }
        /// <summary>
        /// 红包发送类型
        /// </summary>
        [Field(Name = "发放类型", Order = 12)]
        public WXRedPackResultSendTypeOption send_type { get; set; }
        /// <summary>
        /// 红包类型
        /// </summary>
        [Field(Name = "红包类型", Order = 13)]
        public WXRedPackResultTypeOption hb_type { get; set; }
        /// <summary>
        /// 红包个数
        /// </summary>
        [Field(Name = "红包个数", Order = 14)]
        public int Total_num { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        [Field(Name = "总金额", Order = 15)]
        public int Total_amount { get; set; }
        /// <summary>
        /// 失败原因
        /// </summary>
        [Field(Name = "失败原因", Order = 16)]
        public string reason { get; set; }
        /// <summary>
        /// 发送时间
        /// </summary>
        [Field(Name = "红包发送时间", Order = 17)]
        public DateTime Send_time { get; set; }
        /// <summary>
        /// 退款时间
        /// </summary>
        [Field(Name = "退款时间", Order = 18)]
        public DateTime Refund_time { get; set; }
        /// <summary>
        /// 退款金额
        /// </summary>
        [Field(Name = "退款金额", Order = 19)]
        public int Refund_amount { get; set; }
        /// <summary>
        /// wishing
        /// </summary>
        [Field(Name = "祝福语", Order = 20)]
        public string wishing { get; set; }
        /// <summary>
        /// 活动描述
        /// </summary>
        [Field(Name = "活动描述", Order = 21)]
        public string Remark { get; set; }
        /// <summary>
        /// 活动名称
        /// </summary>
        [Field(Name = "活动名称", Order = 22)]
        public string Act_name { get; set; }
        /// <summary>
        /// 领取列表
        /// </summary>
        [Field(Name = "裂变红包领取列表", Order = 23)]
        public List<WXGroupRedPackResultParam> hblist { get; set; }
    }

    /// <summary>
    /// 群红包领取列表
    /// </summary>
    public class WXGroupRedPackResultParam
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public WXGroupRedPackResultParam()
        {
            // Each receiver entry starts with an empty OpenID, a zero amount and the current local
            // time.
            openid = string.Empty;
            amount = 0;
            Rcv_time = DateTime.Now;
        }

        /// <summary>
        /// 用户OpenID
        /// </summary>
        [Field(Name = "OpenID", Order = 1)]
        public string openid { get; set; }
        /// <summary>
        /// 领取金额
        /// </summary>
        [Field(Name = "金额", Order = 2)]
        public int amount { get; set; }
        /// <summary>
        /// 领取时间
        /// </summary>
        [Field(Name = "接收时间", Order = 3)]
        public DateTime Rcv_time { get; set; }
    }
}
