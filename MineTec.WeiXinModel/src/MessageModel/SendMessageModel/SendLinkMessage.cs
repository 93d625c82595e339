/*
 * Models an outgoing link message. SendMessageBase supplies the recipient and type, and Link holds
 * a SendLink with a title, description, URL and thumbnail URL.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.SendMessageModel
{
    /// <summary>
    /// 发送链接消息
    /// </summary>
    public class SendLinkMessage : SendMessageBase

    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendLinkMessage()
        {
            // SendMessageBase has no constructor, so ToUser is set to empty here instead of
            // staying null.
            ToUser = string.Empty;
            MsgType = MsgTypeOption.link;
            // Link starts as a fresh SendLink whose own constructor empties all four strings.
            // Callers can therefore set Link.Title and the rest straight away without creating the
            // object.
            Link = new SendLink();
        }

        /// <summary>
        /// 发送链接消息内容
        /// </summary>
        [Field(Name = "Title", Order = 3)]
        public SendLink Link { get; set; }
    }

    /// <summary>
    /// 发送链接消息
    /// </summary>
    public class SendLink
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendLink()
        {
            Title = string.Empty;
            Description = string.Empty;
            Url = string.Empty;
            Thumb_url = string.Empty;
        }

        /// <summary>
        /// 链接标题
        /// </summary>
        [Field(Name = "Title", Order = 1)]
        public string Title { get; set; }

        /// <summary>
        /// 链接说明
        /// </summary>
        [Field(Name = "Description", Order = 2)]
        public string Description { get; set; }

        /// <summary>
        /// 链接URL
        /// </summary>
        [Field(Name = "Url", Order = 3)]
        public string Url { get; set; }

        /// <summary>
        /// 缩略图URL
        /// </summary>
        [Field(Name = "Thumb_url", Order = 4)]
        public string Thumb_url { get; set; }
    }
}
