using MineTec.CommunicationBLL.Model;
using MineTec.WeiXinModel.MaterialModel;

namespace MineTec.CommunicationModule
{
    public class TempMsg
    {
        /// <summary>
        /// 消息类型
        /// </summary>
        public MessageEditResultType MsgType { get; set; }

        /// <summary>
        /// 媒体信息
        /// </summary>
        public WeiXinMaterialInFo MediaInfo { set; get; }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string MessageContent { set; get; }

        /// <summary>
        /// Html内容
        /// </summary>
        public string Content { set; get; }

        /// <summary>
        /// 记录的PDFKey
        /// </summary>
        public string Key { set; get; }
    }
}
