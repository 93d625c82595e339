/*
 * Holds one outgoing message: the app and customer IDs, the message type, the sending user's ID,
 * name and head image URL, the content, the time, and whether to show the user's nickname. Every
 * property gets a starting value in the constructor, so no string is null on a new instance.
 */
using System;

namespace MineTec.WeiXinModel.ParamModel
{
    /// <summary>
    /// 微信发送消息参数
    /// </summary>
    public class WeiXinSendMessageParam
    {
        public WeiXinSendMessageParam()
        {
            this.AppID = string.Empty;
            this.OpenID = string.Empty;
            // MsgType starts as Default, matching the receive model rather than the handler
            // model's text.
            this.MsgType = MsgTypeOption.Default;
            this.UserID = string.Empty;
            this.UserName = string.Empty;
            this.Content = string.Empty;
            // MessageTime comes from DateTime.Now, which is local time, not UTC. Comparing it with
            // UTC values shifts it by the local offset.
            this.MessageTime = DateTime.Now;
            this.UserHeadUrl = string.Empty;
            // ShowUserNickName starts false, so a caller must set it to true explicitly.
            this.ShowUserNickName = false;
        }
        /// <summary>
        /// 微信ID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "微信ID")]
        public string AppID { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 2, Name = "客户ID")]
        public string OpenID { get; set; }
        /// <summary>
        /// 消息类型
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "消息类型")]
        public MsgTypeOption MsgType { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 4, Name = "用户ID")]
        public string UserID { get; set; }
        /// <summary>
        /// 用户名称
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 5, Name = "用户名称")]
        public string UserName { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 6, Name = "内容")]
        public string Content { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 7, Name = "时间")]
        public DateTime MessageTime { get; set; }
        /// <summary>
        /// 用户头像
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 8, Name = "用户头像")]
        public string UserHeadUrl { get; set; }
        /// <summary>
        /// 显示客服昵称
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 9, Name = "显示客服昵称")]
        public bool ShowUserNickName { get; set; }
    }
}
