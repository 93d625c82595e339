/*
 * Models the member-card update event on ReceiveMessageBase: Event is preset to
 * update_member_card, the card IDs start empty and both change amounts start at 0.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 会员卡内容更新事件推送
    /// <summary>
    /// 会员卡内容更新事件推送
    /// <para>目前只有微信支付刷卡优惠可线上更新积分余额和优惠</para>
    /// </summary>
    public class ReceiveUpdateMemberCardEventMessage : ReceiveMessageBase
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveUpdateMemberCardEventMessage()
            : base()
        {
            Event = EventTypeOption.update_member_card;
            CardId = string.Empty;
            UserCardCode = string.Empty;
            // Both changes are signed ints, so a drop can be stored as a negative number;
            // ModifyBalance counts cents, so -150 means minus 1.50, and an int limits one change
            // to 2,147,483,647 cents, about 21.47 million in the main unit.
            ModifyBonus = 0;
            ModifyBalance = 0;
        }

        /// <summary>
        /// 事件类型（update_member_card）
        /// </summary>
        [FieldAttribute(Name = "事件类型", Order = 4)]
        public EventTypeOption Event { get; set; }

        /// <summary>
        /// 卡片ID
        /// </summary>
        [FieldAttribute(Name = "卡片ID", Order = 5)]
        public string CardId { get; set; }

        /// <summary>
        /// 用户卡片编号
        /// </summary>
        [FieldAttribute(Name = "用户卡片编号", Order = 6)]
        public string UserCardCode { get; set; }

        /// <summary>
        /// 变动的积分值
        /// </summary>
        [FieldAttribute(Name = "变动的积分值", Order = 7)]
        public int ModifyBonus { get; set; }

        /// <summary>
        /// 变动的余额值，以分为单位
        /// </summary>
        [FieldAttribute(Name = "变动的余额值", Order = 8)]
        public int ModifyBalance { get; set; }
    }
    #endregion
}
