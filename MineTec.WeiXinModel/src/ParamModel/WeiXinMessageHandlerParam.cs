/*
 * Carries one message through handling. It holds the session ID, the WeiXin account object, action
 * and message types, the customer OpenID, the agent's ID and name, request and response content,
 * result code and text, time values, keyword, source, and two flags. The constructor assigns
 * almost every property but leaves WeiXinMP unassigned and sets ResponseMessage to null, so code
 * reading either one must check for null. MessageTime and TickTime both come from the clock at
 * construction.
 */
using System;

namespace MineTec.WeiXinModel.ParamModel
{
    /// <summary>
    /// 微信消息处理参数模型
    /// </summary>
    public class WeiXinMessageHandlerParam
    {
        public WeiXinMessageHandlerParam()
        {
            this.SessionID = string.Empty;
            // A new instance starts with ActionTypeOption.ReceiveMessage and a text message type.
            this.ActType = ActionTypeOption.ReceiveMessage;
            this.MsgType = MsgTypeOption.text;
            this.OpenID = string.Empty;
            this.UserID = string.Empty;
            this.UserName = string.Empty;
            this.RequestContent = string.Empty;
            this.ResponseContent = string.Empty;
            this.MsgKey = string.Empty;
            // Status starts false and HandlerCount at 0. Nothing here increments the count or caps
            // it.
            this.Status = false;
            this.HandlerCount = 0;
            this.ResultCode = string.Empty;
            this.ResultContent = string.Empty;
            // MessageTime is the local time at which the object is built. The real message time
            // must be assigned if it differs.
            this.MessageTime= DateTime.Now;
            this.Keyword = string.Empty;
            // MsgSource is a plain int starting at 0, with no enum limiting its values.
            this.MsgSource = 0;
            this.UserHeadUrl = string.Empty;
            // TickTime reads the clock a second time rather than copying MessageTime.Ticks, so the
            // two can differ slightly. A tick is 100 nanoseconds, so one second equals 10,000,000
            // ticks.
            this.TickTime = DateTime.Now.Ticks;
            // ResponseMessage starts null, and WeiXinMP is never assigned, so it also starts null.
            this.ResponseMessage = null;
            this.IsInform = false;
            this.ShowUserNickName = false;
            // MsgID starts empty rather than null.
            this.MsgID = string.Empty;
        }
        /// <summary>
        /// 会话ID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "会话ID")]
        public string SessionID { get; set; }
        /// <summary>
        /// 微信信息
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 2, Name = "微信信息")] 
        public MineTec.WeiXinModel.MasterModel.WeiXinMPInFo WeiXinMP { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "操作类型")] 
        public ActionTypeOption ActType { get; set; }
        /// <summary>
        /// 消息类型
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 4, Name = "消息类型")] 
        public MsgTypeOption MsgType { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 5, Name = "客户ID")]
        public string OpenID { get; set; }
        /// <summary>
        /// 客服ID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 6, Name = "客服ID")]
        public string UserID { get; set; }
        /// <summary>
        /// 客服名称
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 7, Name = "客服名称")]
        public string UserName { get; set; }
        /// <summary>
        /// 请求内容
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 8, Name = "请求内容")]
        public string RequestContent { get; set; }
        /// <summary>
        /// 回复内容
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 9, Name = "回复内容")]
        public string ResponseContent { get; set; }
        /// <summary>
        /// 消息Key
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 10, Name = "消息Key")]
        public string MsgKey { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 11, Name = "状态")]
        public bool Status { get; set; }
        /// <summary>
        /// 处理次数
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 12, Name = "处理次数")]
        public int HandlerCount { get; set; }
        /// <summary>
        /// 结果编码
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 13, Name = "结果编码")]
        public string ResultCode { get; set; }
        /// <summary>
        /// 结果内容
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 14, Name = "结果内容")]
        public string ResultContent { get; set; }
        /// <summary>
        /// 消息时间
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 15, Name = "消息时间")]
        public DateTime MessageTime { get; set; }
        /// <summary>
        /// 关键词
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 16, Name = "关键词")]
        public string Keyword { get; set; }
        /// <summary>
        /// 消息来源
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 17, Name = "消息来源")]
        public int MsgSource { get; set; }
        /// <summary>
        /// 用户头像
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 18, Name = "用户头像")]
        public string UserHeadUrl { get; set; }
        
        /// <summary>
        /// TickTime
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 19, Name = "TickTime")]
        public long TickTime { get; set; }
        /// <summary>
        /// 自动回复消息
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 20, Name = "自动回复消息")]
        public MineTec.WeiXinModel.ConfigModel.ResponseMessageConfig ResponseMessage { get; set; }
        /// <summary>
        /// 是否为通知信息
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 21, Name = "是否为通知消息")]
        public bool IsInform { get; set; }
        /// <summary>
        /// 显示客服头像
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 22, Name = "显示客服头像")]
        public bool ShowUserNickName { get; set; }
        /// <summary>
        /// 消息ID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 23, Name = "消息ID")]
        public string MsgID { get; set; }
    }
}
