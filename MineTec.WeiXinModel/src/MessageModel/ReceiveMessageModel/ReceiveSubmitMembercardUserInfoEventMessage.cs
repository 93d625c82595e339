/*
 * Models the event fired when a member fills in the member card's data fields; after
 * ReceiveMessageBase's constructor it presets Event to submit_membercard_user_info and starts
 * CardId and UserCardCode as empty strings.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;


namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 接收会员卡中的资料填写字段更新事件
    /// <summary>
    /// 接收会员卡中的资料填写字段更新事件
    /// </summary>
    public class ReceiveSubmitMembercardUserInfoEventMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveSubmitMembercardUserInfoEventMessage()
            : base()
        {
            Event = EventTypeOption.submit_membercard_user_info;
            // CardId names the card and UserCardCode the user's copy of it; both stay empty until
            // the incoming values are assigned.
            CardId = string.Empty;
            UserCardCode = string.Empty;
        }


        /// <summary>
        /// 事件类型（submit_membercard_user_info）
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
