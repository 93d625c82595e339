/*
 * Request body for previewing an image mass message to one recipient. touser and towxname are
 * single strings rather than a list, and both start empty. image carries the media reference as a
 * SendMassMediaMessage, and msgtype is preset to image.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.MassMessageModel
{
    public class SendMassPreviewImageMessage
    {
        public SendMassPreviewImageMessage()
        {
            touser = string.Empty;
            towxname = string.Empty;
            image = new SendMassMediaMessage();
            msgtype = MsgTypeOption.image;
        }

        [FieldAttribute(Name = "touser", Order = 1)]
        public string touser { get; set; }

        [FieldAttribute(Name = "towxname", Order = 2)]
        public string towxname { get; set; }

        [FieldAttribute(Name = "image", Order = 3)]
        public SendMassMediaMessage image { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [FieldAttribute(Name = "msgtype", Order = 4)]
        public MsgTypeOption msgtype { get; set; }
    }
}
