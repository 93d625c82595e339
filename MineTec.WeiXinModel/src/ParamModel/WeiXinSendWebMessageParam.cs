/*
 * Holds one web message to send. It names the account (AppID), the customer (OpenID), the session,
 * the message type, the sending user's ID, name and avatar, the content, a timestamp and a token.
 * The constructor gives every property a non-null starting value, so only the fields that matter
 * need to be set.
 */
using MineTec.WeiXinModel;
using WeldeRio.Utility;
using System;

namespace MineTec.WeiXinModel.ParamModel
{
    /// <summary>
    /// 发送微信Web消息参数
    /// </summary>
    public class WeiXinSendWebMessageParam
    {
        /// <summary>
        /// 发送微信Web消息参数
        /// </summary>
        public WeiXinSendWebMessageParam()
        {
            // All text fields start as string.Empty; AppID and OpenID are labelled 微信ID and 客户ID
            // in their field attributes.
            AppID = string.Empty;
            OpenID = string.Empty;
            SessionID = string.Empty;
            // MsgType starts at Default (0); a text message would carry text (1) instead.
            MsgType = MsgTypeOption.Default;
            UserID = string.Empty;
            UserName = string.Empty;
            UserHeadUrl = string.Empty;
            Content = string.Empty;
            // MessageTime is stamped with local DateTime.Now when the object is created, not when
            // it is sent, unless it is reassigned.
            MessageTime = DateTime.Now;
            Token = string.Empty;
        }

        /// <summary>
        /// 微信ID
        /// </summary>
        [FieldAttribute(Name = "微信ID", Order = 1)]
        public string AppID { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        [FieldAttribute(Name = "客户ID", Order = 2)]
        public string OpenID { get; set; }

        /// <summary>
        /// SessionID
        /// </summary>
        [FieldAttribute(Name = "SessionID", Order = 3)]
        public string SessionID { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [FieldAttribute(Name = "消息类型", Order = 4)]
        public MsgTypeOption MsgType { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        [FieldAttribute(Name = "用户ID", Order = 5)]
        public string UserID { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        [FieldAttribute(Name = "用户名称", Order = 6)]
        public string UserName { get; set; }

        /// <summary>
        /// 用户头像
        /// </summary>
        [FieldAttribute(Name = "用户头像", Order = 7)]
        public string UserHeadUrl { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [FieldAttribute(Name = "内容", Order = 8)]
        public string Content { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        [FieldAttribute(Name = "时间", Order = 9)]
        public DateTime MessageTime { get; set; }

        /// <summary>
        /// 令牌
        /// </summary>
        [FieldAttribute(Name = "令牌", Order = 10)]
        public string Token { get; set; }
    }
}
