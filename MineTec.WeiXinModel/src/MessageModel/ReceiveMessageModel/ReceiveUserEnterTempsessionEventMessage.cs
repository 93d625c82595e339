/*
 * Models the event sent when a user enters a customer-service chat from a mini program, built on
 * ReceiveMessageBase with Event preset to user_enter_tempsession.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 小程序进入客服会话事件推送
    /// <summary>
    /// 小程序进入客服会话事件推送
    /// 用户在小程序“客服会话按钮“进入客服会话时，微信终端将推送事件消息到开发者配置的URL。    
    /// </summary>
    public class ReceiveUserEnterTempsessionEventMessage : ReceiveMessageBase
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveUserEnterTempsessionEventMessage()
            : base()
        {
            Event = EventTypeOption.user_enter_tempsession;
            // sessionFrom starts empty and holds the custom source value set on the chat button as
            // free text; nothing in this class checks it.
            sessionFrom = string.Empty;
        }

        /// <summary>
        /// 事件类型（user_enter_tempsession）
        /// </summary>
        [FieldAttribute(Name = "事件", Order = 4)]
        public EventTypeOption Event { get; set; }

        /// <summary>
        /// 会话来源，开发者在客服会话按钮设置的自定义来源值。
        /// </summary>
        [FieldAttribute(Name = "会话来源", Order = 5)]
        public string sessionFrom { get; set; }
    }
    #endregion
}
