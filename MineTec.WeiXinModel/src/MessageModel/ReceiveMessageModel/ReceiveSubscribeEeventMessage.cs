/*
 * Models the subscribe event on top of ReceiveMessageBase, with the event type preset to subscribe
 * and the event key and ticket starting empty.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 订阅事件
    /// <summary>
    /// 订阅事件
    /// </summary>
    public class ReceiveSubscribeEeventMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveSubscribeEeventMessage()
            : base()
        {
            Event = EventTypeOption.subscribe;
            // For a subscription through a QR code, EventKey starts with the 8-character prefix
            // qrscene_, so for qrscene_123 the parameter is the text after the prefix, 123; on a
            // fresh object the key is empty.
            EventKey = string.Empty;
            Ticket = string.Empty;
        }

        /// <summary>
        /// 事件类型（subscribe）
        /// </summary>
        [FieldAttribute(Name = "事件类型", Order = 4)]
        public EventTypeOption Event { get; set; }

        /// <summary>
        /// 事件Key值
        /// <para>扫码事件中：qrscene_为前缀，后面为二维码的参数值</para>
        /// </summary>
        [FieldAttribute(Name = "EventKey", Order = 5)]
        public string EventKey { get; set; }

        /// <summary>
        /// 二维码的ticket，可用来换取二维码图片
        /// </summary>
        [FieldAttribute(Name = "Ticket", Order = 1)]
        public string Ticket { get; set; }
    }
    #endregion
}
