/*
 * Models the event sent when a user receives a card, on ReceiveMessageBase. The constructor
 * presets Event to user_get_card, the flags to false, OuterId to 0 and the strings to empty; the
 * FieldAttribute orders run from 4 to 13. The gift fields FriendUserName and OldUserCardCode go
 * with IsGiveByFriend.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 用户领取卡片事件推送
    /// <summary>
    /// 用户领取卡片事件推送
    /// </summary>
    public class ReceiveUserGetCardEventMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveUserGetCardEventMessage()
            : base()
        {
            Event = EventTypeOption.user_get_card;
            CardId = string.Empty;
            // IsGiveByFriend starts false, so a receipt reads as a direct one unless the flag is
            // set; FriendUserName and OldUserCardCode start empty either way.
            IsGiveByFriend = false;
            UserCardCode = string.Empty;
            FriendUserName = string.Empty;
            // OuterId is a long while OuterStr is a string; both hold a channel or scene marker,
            // and 0 and empty are their starting values.
            OuterId = 0;
            OldUserCardCode = string.Empty;
            OuterStr = string.Empty;
            IsRestoreMemberCard = false;
        }


        /// <summary>
        /// 事件类型（user_get_card）
        /// </summary>
        [FieldAttribute(Name = "事件", Order = 4)]
        public EventTypeOption Event { get; set; }

        /// <summary>
        /// 卡片ID
        /// </summary>
        [FieldAttribute(Name = "卡券ID", Order = 5)]
        public string CardId { get; set; }

        /// <summary>
        /// 是否为转赠
        /// </summary>
        [FieldAttribute(Name = "是否为转赠", Order = 6)]
        public bool IsGiveByFriend { get; set; }

        /// <summary>
        /// 卡券Code码
        /// </summary>
        [FieldAttribute(Name = "结果", Order = 7)]
        public string UserCardCode { get; set; }

        /// <summary>
        /// 转赠用户openid
        /// </summary>
        [FieldAttribute(Name = "转赠用户ID", Order = 8)]
        public string FriendUserName { get; set; }

        /// <summary>
        /// 投放卡券的渠道值
        /// </summary>
        [FieldAttribute(Name = "领取场景值", Order = 9)]
        public long OuterId { get; set; }

        /// <summary>
        /// 转赠前的code码
        /// </summary>
        [FieldAttribute(Name = " 转赠前的code序列号", Order = 10)]
        public string OldUserCardCode { get; set; }

        /// <summary>
        /// 领取场景值
        /// </summary>
        [FieldAttribute(Name = "领取场景值", Order = 11)]
        public string OuterStr { get; set; }

        /// <summary>
        /// 是否重新领取会员卡
        /// </summary>
        [FieldAttribute(Name = "重新领取会员卡", Order = 12)]
        public bool IsRestoreMemberCard { get; set; }

        /// <summary>
        /// IsRecommendByFriend is not set in the constructor, so it starts as false, the bool
        /// default, the same value the other flags are given explicitly.
        /// </summary>
        [FieldAttribute(Name="IsRecommendByFriend", Order = 13)]
        public bool IsRecommendByFriend { get; set; }
    }
    #endregion
}
