using WeldeRio.Utility;

namespace MineTec.CommunicationBLL.Model
{
    /// <summary>
    /// 消息体
    /// </summary>
    public class MsgInfo
    {
        /// <summary>
        /// 消息体的id
        /// </summary>
        [FieldAttribute(Order = 1, Name = "消息ID")]
        public string MsgID { get; set; }
        /// <summary>
        /// 消息的内容
        /// </summary>
        [FieldAttribute(Order = 2, Name = "消息内容")]
        public string Content { get; set; }
        /// <summary>
        /// 消息的发出者的id
        /// </summary>
        [FieldAttribute(Order = 3, Name = "消息发送者的ID")]
        public string FromID { get; set; }
        /// <summary>
        /// 消息的接收者的id
        /// </summary>
        [FieldAttribute(Order = 4, Name = "消息接收者的ID")]
        public string ToID { get; set; }
        /// <summary>
        /// 消息的发出者的显示名
        /// </summary>
        [FieldAttribute(Order = 5, Name = "消息发送者的显示名字")]
        public string FromName { get; set; }
        /// <summary>
        /// 消息的接收者的显示名
        /// </summary>
        [FieldAttribute(Order = 6, Name = "消息接收者的显示名字")]
        public string ToName { get; set; }
        /// <summary>
        /// 消息的发出时间
        /// </summary>
        [FieldAttribute(Order = 7, Name = "消息产生的时间")]
        public string Time { get; set; }
    }
}
