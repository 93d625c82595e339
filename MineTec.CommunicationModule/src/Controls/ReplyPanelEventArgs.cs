using System.Windows.Forms;

namespace MineTec.CommunicationModule.Controls
{
    /// <summary>
    /// 与消息回复面板相关的一些参数使用
    /// </summary>
    public class ReplyPanelEventArgs
    {
        /// <summary>
        /// 0表示之前的图文群发消息
        /// </summary>
        public bool isSend { get; set; }
        /// <summary>
        /// 图文消息的内容
        /// </summary>
        public string Conent { get; set; }
    }
}
