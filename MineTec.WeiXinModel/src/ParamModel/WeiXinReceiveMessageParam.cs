/*
 * Holds one incoming message: the app and customer IDs, action and message types, content,
 * keyword, a token and the message time.
 */
using System;

namespace MineTec.WeiXinModel.ParamModel
{
    /// <summary>
    /// 微信接受消息参数
    /// </summary>
    public class WeiXinReceiveMessageParam
    {
        /// <summary>
        /// Every property except Token gets a starting value, so Token is null on a new instance
        /// while the other strings are empty. ActionType starts as ReceiveMessage and MsgType as
        /// Default.
        /// </summary>
        public WeiXinReceiveMessageParam()
        {
            this.AppID = string.Empty;
            this.OpenID = string.Empty;
            this.ActionType = ActionTypeOption.ReceiveMessage;
            this.MsgType = MsgTypeOption.Default;
            this.MessageContent = string.Empty;
            this.Keyword = string.Empty;
            // MessageTime is the local time at construction; unless a caller assigns another
            // value, it keeps that time.
            this.MessageTime = DateTime.Now;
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
        /// 动作类型
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "动作类型")]
        public ActionTypeOption ActionType { get; set; }
        /// <summary>
        /// 消息类型
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 4, Name = "消息类型")]
        public MsgTypeOption MsgType { get; set; }
        /// <summary>
        /// 消息内容
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 5, Name = "消息内容")]
        public string MessageContent { get; set; }
        /// <summary>
        /// 关键字
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 6, Name = "关键字")]
        public string Keyword { get; set; }
        /// <summary>
        /// 令牌
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 7, Name = "令牌")]
        public string Token { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 8, Name = "时间")]
        public DateTime MessageTime { get; set; }
    }
}
