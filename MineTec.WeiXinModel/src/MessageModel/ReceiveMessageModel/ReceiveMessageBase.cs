/*
 * Defines the fields every received message shares: recipient, sender, creation time, type and
 * message ID. ReceiveMediaMessageBase adds a media ID for the image, video and voice messages.
 * Subclass constructors run after this one and overwrite MsgType.
 */
using WeldeRio.Utility;
using System;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    /// <summary>
    /// 接收消息基类
    /// </summary>
    public class ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveMessageBase()
        {
            ToUserName = string.Empty;
            FromUserName = string.Empty;
            // CreateTime defaults to the local clock at construction, not to a time taken from
            // message content.
            CreateTime = DateTime.Now;
            MsgType = MsgTypeOption.Default;
            // MsgId is an Int64 starting at 0. Its Order of 100 is above every Order used by the
            // shown subclasses, which stop at 8.
            MsgId = 0;
        }

        /// <summary>
        /// 收信人
        /// </summary>
        [Field(Name = "ToUserName", Order = 0)]
        public string ToUserName { get; set; }

        /// <summary>
        /// 发信人
        /// </summary>
        [Field(Name = "FromUserName", Order = 1)]
        public string FromUserName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Field(Name = "CreateTime", Order = 2)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [Field(Name = "MsgType", Order = 3)]
        public MsgTypeOption MsgType { get; set; }

        /// <summary>
        /// 消息ID
        /// </summary>
        [Field(Name = "MsgID", Order = 100)]
        public Int64 MsgId { get; set; }
    }

    /// <summary>
    /// 接收媒体消息
    /// </summary>
    public class ReceiveMediaMessageBase : ReceiveMessageBase
    {
        /// <summary>
        /// 媒体消息
        /// </summary>
        [Field(Name = "MediaId", Order = 4)]
        public string MediaId { get; set; }
    }
}
