/*
 * Models the card redemption event on ReceiveMessageBase: the constructor presets Event to
 * user_consume_card and sets all eight string fields to empty. Every value here, even the remark
 * amount, is kept as a string, and the FieldAttribute orders run from 4 to 12.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 用户核销卡券事件推送
    /// <summary>
    /// 用户核销卡券事件推送
    /// <para>目前只有card_id有值</para>
    /// </summary>
    public class ReceiveUserConsumeCardEventMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveUserConsumeCardEventMessage()
            : base()
        {
            Event = EventTypeOption.user_consume_card;
            CardId = string.Empty;
            UserCardCode = string.Empty;
            // ConsumeSource is unchecked text; its summary names FROM_API, FROM_MP and
            // FROM_MOBILE_HELPER, so grouping redemptions by source is a string comparison such as
            // ConsumeSource == "FROM_MP".
            ConsumeSource = string.Empty;
            LocationName = string.Empty;
            StaffOpenId = string.Empty;
            VerfyCode = string.Empty;
            // RemarkAmount is the amount a user typed during self-service redemption, held as
            // text; it must be parsed before any arithmetic, and its default is an empty string,
            // which numeric parsing rejects.
            RemarkAmount = string.Empty;
            OuterStr = string.Empty;
        }

        /// <summary>
        /// 事件类型（user_consume_card）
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
        /// 核销来源
        /// <para>支持开发者统计api核销（FROM_API）、公众平台核销（FROM_MP）、卡券商户助手核销（FROM_MOBILE_HELPER）</para>
        /// </summary>
        [FieldAttribute(Name = "核销来源", Order = 7)]
        public string ConsumeSource { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        [FieldAttribute(Name = "门店名称", Order = 8)]
        public string LocationName { get; set; }

        /// <summary>
        /// 核销该卡券核销员的openid
        /// </summary>
        [FieldAttribute(Name = "核销该卡券核销员的openid", Order = 9)]
        public string StaffOpenId { get; set; }

        /// <summary>
        /// 验证码
        /// </summary>
        [FieldAttribute(Name = "验证码", Order = 10)]
        public string VerfyCode { get; set; }

        /// <summary>
        /// 自助核销时，用户输入的备注金额
        /// </summary>
        [FieldAttribute(Name = "自助核销时，用户输入的备注金额", Order = 11)]
        public string RemarkAmount { get; set; }

        /// <summary>
        /// 自定义参数
        /// </summary>
        [FieldAttribute(Name = "自定义参数", Order = 12)]
        public string OuterStr { get; set; }
    }
    #endregion
}
