/*
 * Models a received mini-program card message built on ReceiveMessageBase: the constructor sets
 * the card title, app ID, page path, picture link and picture media ID to empty strings. It
 * declares no Event property, and the FieldAttribute orders in this class start at 5.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 小程序卡片消息
    /// <summary>
    /// 小程序卡片消息
    /// </summary>
    public class ReceiveMiniprogramPageMessageRecordModel : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveMiniprogramPageMessageRecordModel()
            : base()
        {
            Title = string.Empty;
            AppId = string.Empty;
            // PagePath holds the path as given, query string included, for example
            // pages/index/index?foo=bar; the class stores it unchanged and splitting off the query
            // is left to the caller.
            PagePath = string.Empty;
            ThumbUrl = string.Empty;
            ThumbMediaId = string.Empty;
        }

        /// <summary>
        /// 小程序卡片标题
        /// </summary>
        [FieldAttribute(Name = "Title", Order = 5)]
        public string Title { get; set; }

        /// <summary>
        /// 小程序的appid
        /// </summary>
        [FieldAttribute(Name = "AppId", Order = 6)]
        public string AppId { get; set; }

        /// <summary>
        /// 小程序的页面路径，跟app.json对齐，支持参数，比如pages/index/index?foo=bar
        /// </summary>
        [FieldAttribute(Name = "PagePath", Order = 7)]
        public string PagePath { get; set; }

        /// <summary>
        /// 小程序卡片图片链接
        /// </summary>
        [FieldAttribute(Name = "ThumbUrl", Order = 8)]
        public string ThumbUrl { get; set; }

        /// <summary>
        /// 小程序卡片图片的素材mediaID，之前已经上传到微信侧服务器的图片资源的mediaID。
        /// </summary>
        [FieldAttribute(Name = "ThumbMediaId", Order = 9)]
        public string ThumbMediaId { get; set; }
    }
    #endregion
}
