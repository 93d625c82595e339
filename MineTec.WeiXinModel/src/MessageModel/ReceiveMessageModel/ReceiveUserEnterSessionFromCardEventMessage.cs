/*
 * Models the event raised when a user opens the account chat from a card, on top of
 * ReceiveMessageBase, with Event preset to user_enter_session_from_card.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 从卡券进入公众号会话事件推送
    /// <summary>
    /// 从卡券进入公众号会话事件推送
    /// </summary>
    public class ReceiveUserEnterSessionFromCardEventMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveUserEnterSessionFromCardEventMessage()
            : base()
        {
            Event = EventTypeOption.user_enter_session_from_card;
            // CardId and UserCardCode start empty; the same pair, with the same FieldAttribute
            // names and orders 5 and 6, appears on the card delete and card view events, so code
            // reading a card from any of them can treat these fields alike.
            CardId = string.Empty;
            UserCardCode = string.Empty;
        }

        /// <summary>
        /// 事件类型（user_enter_session_from_card）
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
    }

    #endregion
}
