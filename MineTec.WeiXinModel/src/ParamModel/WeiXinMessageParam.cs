/*
 * Pairs a message type with its content string, starting as MsgTypeOption.Default with empty
 * content.
 */
namespace MineTec.WeiXinModel.ParamModel
{
    /// <summary>
    /// 微信消息参数
    /// </summary>
    public class WeiXinMessageParam
    {
        /// <summary>
        /// Here the type starts at Default, whereas the handler model starts at text.
        /// </summary>
        public WeiXinMessageParam()
        {
            this.MsgType = MsgTypeOption.Default;
            this.MessageContent = string.Empty;
        }

        /// <summary>
        /// 消息类型
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1,Name="消息类型")]
        public MsgTypeOption MsgType { get; set; }
        /// <summary>
        /// 消息内容
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 2,Name="消息内容")]
        public string MessageContent { get; set; }
    }
}
