using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.SendMessageModel
{
    /// <summary>
    /// 发送消息基类
    /// </summary>
    public class SendMessageBase
    {
        /// <summary>
        /// 收信人
        /// </summary>
        [Field(Name = "ToUser", Order = 1)]
        public string ToUser { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [Field(Name = "MsgType", Order = 2)]
        public MsgTypeOption MsgType { get; set; }
    }
}
