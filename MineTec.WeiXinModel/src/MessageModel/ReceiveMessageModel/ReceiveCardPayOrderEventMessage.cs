/*
 * Models the event pushed for a coupon-point order, building on ReceiveMessageBase, whose
 * constructor runs first. The constructor presets Event to card_pay_order, both times to the
 * current local time, and every other field to an empty string. Coin counts are kept as strings,
 * so any arithmetic on them needs parsing first. The FieldAttribute orders declared here run from
 * 4 to 16.
 */
using System;
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 券点流水详情事件
    /// <summary>
    /// 券点流水详情事件
    /// </summary>
    public class ReceiveCardPayOrderEventMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveCardPayOrderEventMessage()
            : base()
        {
            // Event is preset to card_pay_order; whatever fills the object afterwards can still
            // overwrite it.
            Event = EventTypeOption.card_pay_order;
            OrderId = string.Empty;
            Status = string.Empty;
            // CreateOrderTime and PayFinishTime are read from DateTime.Now in two separate calls,
            // so on a fresh object the two values can differ by a few ticks; compare them only
            // after the real times are assigned.
            CreateOrderTime = DateTime.Now;
            PayFinishTime = DateTime.Now;
            Desc = string.Empty;
            // The four coin counts are strings: joining FreeCoinCount "10" and PayCoinCount "5"
            // with + yields "105", so parse them with int.Parse or similar to get 15.
            FreeCoinCount = string.Empty;
            PayCoinCount = string.Empty;
            RefundFreeCoinCount = string.Empty;
            RefundPayCoinCount = string.Empty;
            // OrderType is free text; the summary lists ORDER_TYPE_WXPAY, ORDER_TYPE_SYS_ADD and
            // ORDER_TYPE_REFUND, but nothing in this class checks that the value is one of them.
            OrderType = string.Empty;
            Memo = string.Empty;
            ReceiptInfo = string.Empty;
        }

        /// <summary>
        /// 事件类型（card_pay_order）
        /// </summary>
        [FieldAttribute(Name = "事件类型", Order = 4)]
        public EventTypeOption Event { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        [FieldAttribute(Name = "订单号", Order = 5)]
        public string OrderId { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        [FieldAttribute(Name = "订单状态", Order = 6)]
        public string Status { get; set; }

        /// <summary>
        /// 生成时间
        /// </summary>
        [FieldAttribute(Name = "生成时间", Order = 7)]
        public DateTime CreateOrderTime { get; set; }

        /// <summary>
        /// 支付完成时间
        /// </summary>
        [FieldAttribute(Name = "payfinishTime", Order = 8)]
        public DateTime PayFinishTime { get; set; }

        /// <summary>
        /// 订单描述
        /// </summary>
        [FieldAttribute(Name = "支付方式", Order = 9)]
        public string Desc { get; set; }

        /// <summary>
        /// 免费券点的剩余额度
        /// </summary>
        [FieldAttribute(Name = "剩余免费券点数量", Order = 10)]
        public string FreeCoinCount { get; set; }

        /// <summary>
        /// 付费券点的剩余额度
        /// </summary>
        [FieldAttribute(Name = "剩余付费券点数量", Order = 11)]
        public string PayCoinCount { get; set; }

        /// <summary>
        /// 本次变动的免费券点数量
        /// </summary>
        [FieldAttribute(Name = "本次变动的免费券点数量", Order = 12)]
        public string RefundFreeCoinCount { get; set; }

        /// <summary>
        /// 本次变动的付费券点数量
        /// </summary>
        [FieldAttribute(Name = "本次变动的付费券点数量", Order = 13)]
        public string RefundPayCoinCount { get; set; }

        /// <summary>
        /// 所要拉取的订单类型
        /// <para>ORDER_TYPE_WXPAY:充值订单，用户付费购买券点</para>
        /// <para>ORDER_TYPE_SYS_ADD:平台赠送券点</para>
        /// <para>ORDER_TYPE_REFUND:用户退款，退款回平台赠送券点或者退款回账户余额</para>
        /// </summary>
        [FieldAttribute(Name = "所要拉取的订单类型", Order = 14)]
        public string OrderType { get; set; }

        /// <summary>
        /// 系统备注
        /// </summary>
        [FieldAttribute(Name = "系统备注", Order = 15)]
        public string Memo { get; set; }

        /// <summary>
        /// 开票信息
        /// </summary>
        [FieldAttribute(Name = "所开发票的详情", Order = 16)]
        public string ReceiptInfo { get; set; }
    }

    #endregion
}
