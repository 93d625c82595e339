/*
 * Models the stock-alert event for a card on top of ReceiveMessageBase: the constructor presets
 * Event to card_sku_remind and leaves CardId and Detail as empty strings for the incoming values.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 卡券库存报警事件
    /// <summary>
    /// 卡券库存报警事件消息
    /// <para>当某卡券的剩余库存少于或等于门店设置的报警阈值时，微信会向第三方推送报警通知事件，便于第三方主动增加库存。</para>
    /// </summary>
    public class ReceiveCardSkuRemindEventMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveCardSkuRemindEventMessage()
            : base()
        {
            // The base constructor runs before these lines, so the values set here are the final
            // defaults of a new object; the Order numbers declared in this class begin at 4.
            Event = EventTypeOption.card_sku_remind;
            CardId = string.Empty;
            Detail = string.Empty;
        }

        /// <summary>
        /// 事件类型（card_sku_remind）
        /// </summary>
        [FieldAttribute(Name = "事件类型", Order = 4)]
        public EventTypeOption Event { get; set; }

        /// <summary>
        /// 卡片ID
        /// </summary>
        [FieldAttribute(Name = "卡片ID", Order = 5)]
        public string CardId { get; set; }

        /// <summary>
        /// 报警详细信息
        /// <para>库存报警已忽略/无门店使用库存报警阈值</para>
        /// </summary>
        [FieldAttribute(Name = "报警详细信息", Order = 6)]
        public string Detail { get; set; }
    }
    #endregion
}
