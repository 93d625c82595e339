using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    /// <summary>
    /// 接收链接消息
    /// </summary>
    public class ReceiveLinkMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveLinkMessage()
        {
            MsgType = MsgTypeOption.link;
        }

        /// <summary>
        /// 消息标题
        /// </summary>
        [Field(Name = "Title", Order = 4)]
        public string Title { get; set; }

        /// <summary>
        /// 消息描述
        /// </summary>
        [Field(Name = "Description", Order = 5)]
        public string Description { get; set; }

        /// <summary>
        /// 消息链接
        /// </summary>
        [Field(Name = "Url", Order = 6)]
        public string Url { get; set; }
    }

    /// <summary>
    /// 接收链接信息
    /// </summary>
    public class ReceiveLinkMessageRecordModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveLinkMessageRecordModel()
        {
            Title = string.Empty;
            Description = string.Empty;
            Url = string.Empty;
        }

        /// <summary>
        /// 消息标题
        /// </summary>
        [Field(Name = "Title", Order = 1)]
        public string Title { get; set; }

        /// <summary>
        /// 消息描述
        /// </summary>
        [Field(Name = "Description", Order = 2)]
        public string Description { get; set; }

        /// <summary>
        /// 消息链接
        /// </summary>
        [Field(Name = "Url", Order = 3)]
        public string Url { get; set; }
    }
}
