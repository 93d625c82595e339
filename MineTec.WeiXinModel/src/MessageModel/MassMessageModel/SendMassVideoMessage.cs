/*
 * Holds the request and reply shapes for video mass messages. UploadMassVideoMessage sends a
 * media_id with title and description to register the video for mass sending.
 * UploadMassVideoResult returns the new media_id with its type and created_at, plus errcode and
 * errmsg. Send bodies come in three recipient forms (group filter, tag filter and OpenID list)
 * plus a single-recipient preview, and each presets msgtype to mpvideo. The group, tag and preview
 * forms wrap the video as SendMassMediaMessage, while the OpenID form uses SendMassVideoMessage,
 * which also carries title and description.
 */
using WeldeRio.Utility;
using System.Collections.Generic;

namespace MineTec.WeiXinModel.MessageModel.MassMessageModel
{
    #region 上传待群发的视频素材
    public class UploadMassVideoMessage
    {
        /// <summary>
        /// All three strings start empty rather than null.
        /// </summary>
        public UploadMassVideoMessage()
        {
            media_id = string.Empty;
            title = string.Empty;
            description = string.Empty;
        }

        [FieldAttribute(Name = "media_id", Order = 1)]
        public string media_id { get; set; }

        [FieldAttribute(Name = "title", Order = 2)]
        public string title { get; set; }

        [FieldAttribute(Name = "description", Order = 3)]
        public string description { get; set; }
    }

    public class UploadMassVideoResult
    {
        /// <summary>
        /// errcode starts at 0 and errmsg empty, so a result built without error data holds code 0.
        /// created_at is an int timestamp that also starts at 0.
        /// </summary>
        public UploadMassVideoResult()
        {
            type = string.Empty;
            media_id = string.Empty;
            created_at = 0;
            errcode = 0;
            errmsg = string.Empty;
        }

        /// <summary>
        /// 媒体文件类型，分别有图片（image）、语音（voice）、视频（video）和缩略图（thumb）
        /// </summary>
        [FieldAttribute(Name = "type", Order = 1)]
        public string type { get; set; }

        /// <summary>
        /// 媒体文件上传后，获取标识
        /// </summary>
        [FieldAttribute(Name = "media_id", Order = 2)]
        public string media_id { get; set; }

        /// <summary>
        /// 媒体文件上传时间戳
        /// </summary>
        [FieldAttribute(Name = "created_at", Order = 3)]
        public int created_at { get; set; }
        #region 错误

        /// <summary>
        /// 错误反回代码
        /// </summary>
        [FieldAttribute(Name = "errcode", Order = 4)]
        public int errcode { get; set; }

        /// <summary>
        /// 错误反回描述
        /// </summary>
        [FieldAttribute(Name = "errmsg", Order = 5)]
        public string errmsg { get; set; }

        #endregion


    }
    #endregion

    #region 根据openid列表群发视频消息

    /// <summary>
    /// Has no constructor, so media_id, title and description all start null, unlike the same three
    /// fields on UploadMassVideoMessage, which start empty.
    /// </summary>
    public class SendMassVideoMessage
    {
        [FieldAttribute(Name = "media_id", Order = 1)]
        public string media_id { get; set; }
        [FieldAttribute(Name = "title", Order = 1)]
        public string title { get; set; }
        [FieldAttribute(Name = "description", Order = 1)]
        public string description { get; set; }
    }

    #endregion
    #region 根据群组群发视频消息
    public class SendMassVideoMessageByGroup
    {
        /// <summary>
        /// Creates the group filter and an empty media wrapper up front and fixes msgtype to
        /// mpvideo, leaving the caller to fill in filter and mpvideo.
        /// </summary>
        public SendMassVideoMessageByGroup()
        {
            filter = new SendMassMessageByGroupFilter();
            mpvideo = new SendMassMediaMessage();
            msgtype = MsgTypeOption.mpvideo;
        }

        /// <summary>
        /// 用于设定消息的接收者
        /// </summary>
        [FieldAttribute(Name = "filter", Order = 1)]
        public SendMassMessageByGroupFilter filter { get; set; }

        [FieldAttribute(Name = "mpvideo", Order = 2)]
        public SendMassMediaMessage mpvideo { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [FieldAttribute(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }
    }
    #endregion

    #region 根据标签进行群发视频消息
    public class SendMassVideoMessageByTag
    {
        /// <summary>
        /// Same layout as the group form, except that filter is a SendMassMessageByTagFilter.
        /// </summary>
        public SendMassVideoMessageByTag()
        {
            filter = new SendMassMessageByTagFilter();
            mpvideo = new SendMassMediaMessage();
            msgtype = MsgTypeOption.mpvideo;
        }

        /// <summary>
        /// 用于设定消息的接收者
        /// </summary>
        [FieldAttribute(Name = "filter", Order = 1)]
        public SendMassMessageByTagFilter filter { get; set; }

        [FieldAttribute(Name = "mpvideo", Order = 2)]
        public SendMassMediaMessage mpvideo { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [FieldAttribute(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }
    }
    #endregion

    #region 根据OpenID列表群发视频消息
    public class SendMassVideoMessageByOpenID
    {
        /// <summary>
        /// touser starts as an empty OpenID list. mpvideo here is a SendMassVideoMessage, so title
        /// and description travel with the media id only in this form.
        /// </summary>
        public SendMassVideoMessageByOpenID()
        {
            touser = new List<string>();
            mpvideo = new SendMassVideoMessage();
            msgtype = MsgTypeOption.mpvideo;
        }
        /// <summary>
        /// OpenID列表
        /// </summary>
        [FieldAttribute(Name = "touser", Order = 1)]
        public List<string> touser { get; set; }

        [FieldAttribute(Name = "mpvideo", Order = 2)]
        public SendMassVideoMessage mpvideo { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [FieldAttribute(Name = "msgtype", Order = 3)]
        public MsgTypeOption msgtype { get; set; }
    }
    #endregion

   #region 预览视频消息
    public class SendMassPreviewVideoMessage
    {
        /// <summary>
        /// Addresses one recipient through two single strings that start empty. The video uses the
        /// same SendMassMediaMessage wrapper as the group and tag forms.
        /// </summary>
        public SendMassPreviewVideoMessage()
        {
            touser = string.Empty;
            towxname = string.Empty;
            mpvideo = new SendMassMediaMessage();
            msgtype = MsgTypeOption.mpvideo;
        }

        [FieldAttribute(Name = "touser", Order = 1)]
        public string touser { get; set; }

        [FieldAttribute(Name = "towxname", Order = 2)]
        public string towxname { get; set; }

        [FieldAttribute(Name = "mpvideo", Order = 3)]
        public SendMassMediaMessage mpvideo { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [FieldAttribute(Name = "msgtype", Order = 4)]
        public MsgTypeOption msgtype { get; set; }
    }
    #endregion
}
