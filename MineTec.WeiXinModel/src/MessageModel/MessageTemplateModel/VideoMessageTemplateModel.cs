/*
 * Holds the fields of a video message: a media ID, title, description, a video field and a cover
 * ID, each with a FieldAttribute name and an Order from 1 to 5; the constructor only sets every
 * string to empty.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.MessageTemplateModel
{
    #region 视频消息
    /// <summary>
    /// 视频消息
    /// </summary>
    public class VideoMessageTemplateModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public VideoMessageTemplateModel()
        {
            // All five strings start empty, so a video message built with no arguments reads as
            // empty text rather than null; VideoID carries the FieldAttribute name MediaUrl, so a
            // lookup by that display name lands on this property.
            MediaID = string.Empty;
            Title = string.Empty;
            Description = string.Empty;
            VideoID = string.Empty;
            ThumbID = string.Empty;
        }

        /// <summary>
        /// 微信服务器图片的MediaID
        /// </summary>
        [FieldAttribute(Name = "MediaID", Order = 1)]
        public string MediaID { get; set; }

        /// <summary>
        /// 视频标题
        /// </summary>
        [FieldAttribute(Name = "Title", Order = 2)]
        public string Title { get; set; }

        /// <summary>
        /// 视频描述
        /// </summary>
        [FieldAttribute(Name = "Description", Order = 3)]
        public string Description { get; set; }

        /// <summary>
        /// 视频连接
        /// </summary>
        [FieldAttribute(Name = "MediaUrl", Order = 4)]
        public string VideoID { get; set; }

        /// <summary>
        /// 视频封面ID
        /// </summary>
        [FieldAttribute(Name = "视频封面ID", Order = 5)]
        public string ThumbID { get; set; }
    }
    #endregion
}
