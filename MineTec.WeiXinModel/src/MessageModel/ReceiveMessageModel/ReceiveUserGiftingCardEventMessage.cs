/*
 * Models the event sent when a user gives a card to someone else, on ReceiveMessageBase; Event is
 * preset to user_gifting_card, the IDs start empty and both flags start false.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 用户转赠卡券事件推送
    /// <summary>
    /// 用户转赠卡券事件推送
    /// </summary>
    public class ReceiveUserGiftingCardEventMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveUserGiftingCardEventMessage()
            : base()
        {
            Event = EventTypeOption.user_gifting_card;
            CardId = string.Empty;
            UserCardCode = string.Empty;
            // IsRenturnBack marks a gift returned to the giver and IsChatRoom a gift made in a
            // group chat; both are false on a new object, so a plain one-to-one gift is the
            // default reading, and FriendUserName holds the other user's openid.
            IsRenturnBack = false;
            FriendUserName = string.Empty;
            IsChatRoom = false;
        }

        /// <summary>
        /// 事件类型（user_gifting_card）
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
        [FieldAttribute(Name = "结果", Order = 6)]
        public string UserCardCode { get; set; }

        /// <summary>
        /// 是否转赠退回
        /// </summary>
        [FieldAttribute(Name = "是否转赠退回", Order = 7)]
        public bool IsRenturnBack { get; set; }

        /// <summary>
        /// 转赠用户openid
        /// </summary>
        [FieldAttribute(Name = "转赠用户ID", Order = 8)]
        public string FriendUserName { get; set; }

        /// <summary>
        /// 是否是群转赠
        /// </summary>
        [FieldAttribute(Name = "是否是群转赠", Order = 9)]
        public bool IsChatRoom { get; set; }
    }
    #endregion
}
