/*
 * Models the event sent when a template message job finishes. Unlike the event classes that derive
 * from ReceiveMessageBase, it declares its own receiver, sender, time and message-type fields with
 * orders 0 to 3. The constructor presets MsgType to Event and Event to TEMPLATESENDJOBFINISH,
 * stamps CreateTime and sets the remaining strings to empty.
 */
using System;
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 模板消息事件
    /// <summary>
    /// 模板消息事件
    /// </summary>
    public class ReceiveTemplateEventMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveTemplateEventMessage()
        {
            ToUserName = string.Empty;
            FromUserName = string.Empty;
            // CreateTime defaults to the local time when the object is built, not a time carried
            // in the push, until it is reassigned.
            CreateTime = DateTime.Now;
            MsgType = MsgTypeOption.Event;
            Event = EventTypeOption.TEMPLATESENDJOBFINISH;
            MsgID = string.Empty;
            // Status is compared as text, so matches against success, failed:user block or failed:
            // system failed must be exact, including the space after the colon that only the last
            // form has; a fresh object holds an empty string.
            Status = string.Empty;
        }

        /// <summary>
        /// 公众号
        /// </summary>
        [FieldAttribute(Name = "ToUserName", Order = 0)]
        public string ToUserName { get; set; }

        /// <summary>
        /// 发送方
        /// </summary>
        [FieldAttribute(Name = "FromUserName", Order = 1)]
        public string FromUserName { get; set; }

        /// <summary>
        /// 信息创建时间（整形）
        /// </summary>
        [FieldAttribute(Name = "CreateTime", Order = 2)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 消息类型（event）
        /// </summary>
        [FieldAttribute(Name = "MsgType", Order = 3)]
        public MsgTypeOption MsgType { get; set; }

        /// <summary>
        /// 事件类型（TEMPLATESENDJOBFINISH）
        /// </summary>
        [FieldAttribute(Name = "事件类型", Order = 4)]
        public EventTypeOption Event { get; set; }

        /// <summary>
        /// 消息id，模板消息ID
        /// </summary>
        [FieldAttribute(Name = "消息ID", Order = 5)]
        public string MsgID { get; set; }

        /// <summary>
        /// 模版消息发送结果，成功时返回success，接收时用户拒收（用户设置拒绝接收公众号消息）返回failed:user block，其他原因发送失败返回failed: system failed。
        /// </summary>
        [FieldAttribute(Name = "状态", Order = 6)]
        public string Status { get; set; }
    }
    #endregion
}
