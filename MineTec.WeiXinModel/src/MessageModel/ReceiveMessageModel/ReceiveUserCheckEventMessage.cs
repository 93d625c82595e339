/*
 * Models the card review result event on top of ReceiveMessageBase; one class serves both the pass
 * and the fail outcome, told apart only by Event.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 卡券审核事件
    /// <summary>
    /// 卡券审核事件
    /// 微信会在公众平台上的卡券创建完成后或审核结果出来后向第三方发送卡券审核结果通知事件
    /// </summary>
    public class ReceiveUserCheckEventMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveUserCheckEventMessage()
            : base()
        {
            // Event starts as card_pass_check, so an object whose Event is never overwritten
            // reports a pass; check for card_not_pass_check before reading RefuseReason, which
            // stays empty unless a reason is assigned.
            Event = EventTypeOption.card_pass_check;
            CardId = string.Empty;
            RefuseReason = string.Empty;
        }

        /// <summary>
        /// 事件类型（card_pass_check 或 card_not_pass_check）
        /// <para>card_pass_check 微信公众平台通过卡券的审核</para>
        /// <para>card_not_pass_check 微信公众平台不通过卡券的审核</para>
        /// </summary>
        [FieldAttribute(Name = "事件类型", Order = 4)]
        public EventTypeOption Event { get; set; }

        /// <summary>
        /// 卡券ID
        /// </summary>
        [FieldAttribute(Name = "卡片ID", Order = 5)]
        public string CardId { get; set; }

        /// <summary>
        /// 当审核不通过时，开发者可以在回调事件中拉取拒绝理由
        /// arg：ReceiveEventEnumOption.card_not_pass_check 微信公众平台会有此参数返回
        /// </summary>
        [FieldAttribute(Name = "用户卡片编号", Order = 6)]
        public string RefuseReason { get; set; }
    }
    #endregion

}
