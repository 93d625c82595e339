/*
 * Models the event sent when a user opens a member card, on ReceiveMessageBase: Event is preset to
 * user_view_card and the card ID, code and OuterStr start as empty strings.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 进入会员卡事件推送
    /// <summary>
    /// 进入会员卡事件推送
    /// </summary>
    public class ReceiveUserViewCardEventMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveUserViewCardEventMessage()
            : base()
        {
            Event = EventTypeOption.user_view_card;
            CardId = string.Empty;
            UserCardCode = string.Empty;
            // OuterStr carries the entry parameter of a custom outbound link; it stays empty when
            // none is assigned, so check it before building anything from it.
            OuterStr = string.Empty;
        }


        /// <summary>
        /// 事件类型（user_view_card）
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
        /// 自定义跳转外链的入口参数
        /// </summary>
        [FieldAttribute(Name = "扩展参数", Order = 7)]
        public string OuterStr { get; set; }
    }
    #endregion
}
