/*
 * Models the pay-bill event on ReceiveMessageBase: Event is preset to user_pay_from_pay_cell,
 * LocationId to 0 and the card, transaction and fee fields to empty strings.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 微信买单事件推送
    /// <summary>
    /// 微信买单事件推送
    /// </summary>
    public class ReceiveUserPayFromPayCellEventMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveUserPayFromPayCellEventMessage()
            : base()
        {
            Event = EventTypeOption.user_pay_from_pay_cell;
            CardId = string.Empty;
            UserCardCode = string.Empty;
            TransId = string.Empty;
            // LocationId is a long, so store IDs beyond the int range fit; 0 is the value a new
            // object carries until one is assigned.
            LocationId = 0;
            // Fee and OriginalFee are strings in cents: for OriginalFee "1200" and Fee "1000",
            // parsing both and subtracting gives 200 cents, a 2.00 discount, since the strings
            // themselves cannot be subtracted.
            Fee = string.Empty;
            OriginalFee = string.Empty;
        }

        /// <summary>
        /// 事件类型（user_pay_from_pay_cell）
        /// </summary>
        [FieldAttribute(Name = "事件类型", Order = 4)]
        public EventTypeOption Event { get; set; }

        /// <summary>
        /// 卡片ID
        /// </summary>
        [FieldAttribute(Name = "卡片ID", Order = 5)]
        public string CardId { get; set; }

        /// <summary>
        /// 卡券Code码
        /// </summary>
        [FieldAttribute(Name = "用户卡片编号", Order = 6)]
        public string UserCardCode { get; set; }

        /// <summary>
        /// 微信支付交易订单号
        /// </summary>
        [FieldAttribute(Name = "交易单号", Order = 7)]
        public string TransId { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        [FieldAttribute(Name = "locationId", Order = 8)]
        public long LocationId { get; set; }

        /// <summary>
        /// 实付金额，单位为分
        /// </summary>
        [FieldAttribute(Name = "实付金额", Order = 9)]
        public string Fee { get; set; }

        /// <summary>
        /// 应付金额，单位为分
        /// </summary>
        [FieldAttribute(Name = "应付金额", Order = 10)]
        public string OriginalFee { get; set; }
    }
    #endregion
}
