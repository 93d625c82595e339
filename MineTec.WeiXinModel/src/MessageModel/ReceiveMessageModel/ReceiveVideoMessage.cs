/*
 * Carries a received video message: the media ID is inherited and the thumbnail media ID is added
 * here. A standalone record model holds the video and thumbnail IDs under Chinese field names.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    /// <summary>
    /// 接收视频消息
    /// </summary>
    public class ReceiveVideoMessage : ReceiveMediaMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveVideoMessage()
        {
            // Runs after the base constructor and replaces its Default type with video.
            MsgType = MsgTypeOption.video;
        }

        /// <summary>
        /// 视频缩略图
        /// </summary>
        [Field(Name = "ThumbMediaId", Order = 5)]
        public string ThumbMediaId { get; set; }
    }

    /// <summary>
    /// 接收视频信息
    /// </summary>
    public class ReceiveVideoMessageRecordModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveVideoMessageRecordModel()
        {
            // Both record IDs start as empty strings rather than null.
            VideoID = string.Empty;
            VideoThumbID = string.Empty;
        }

        /// <summary>
        /// 视频ID
        /// </summary>
        [Field(Name = "视频ID", Order = 1)]
        public string VideoID { get; set; }

        /// <summary>
        /// 视频缩略图ID
        /// </summary>
        [Field(Name = "视频缩略图ID", Order = 2)]
        public string VideoThumbID { get; set; }
    }
}
