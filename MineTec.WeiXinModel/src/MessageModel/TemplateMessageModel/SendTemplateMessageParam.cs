/*
 * Collects what is needed to send one template message and track it: target app and follower IDs,
 * a relation ID, the send type, the template data, a remark, a status with its message, and the
 * sending user. New instances start as automatic sends in the Sending status.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.TemplateMessageModel
{
    /// <summary>
    /// 发送模板消息参数
    /// </summary>
    public class SendTemplateMessageParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendTemplateMessageParam()
        {
            OpenID = string.Empty;
            RelationID = string.Empty;
            // Sends default to Auto, while WeiXinHistoryTemplateMessageInFo defaults to Session,
            // so a history record built without copying this value would not say Auto.
            SendType = SendTemplateMessageType.Auto;
            // Data starts as a new TemplateMessageParam, whose own constructor empties its strings
            // and creates an empty data list.
            Data = new TemplateMessageParam();
            Remark = string.Empty;
            // Status begins at Sending, the same default the history record uses.
            Status = SendTemplateMessageStatus.Sending;
            StatusMessage = string.Empty;
            UserID = string.Empty;
            UserName = string.Empty;
        }

        /// <summary>
        /// 公众号ID
        /// </summary>
        [Field(Name = "AppID", Order = 1)]
        public string AppID { get; set; }
        /// <summary>
        /// 粉丝ID
        /// </summary>
        [Field(Name = "粉丝ID", Order = 2)]
        public string OpenID { get; set; }
        /// <summary>
        /// 关联ID
        /// </summary>
        [Field(Name = "关联ID", Order = 3)]
        public string RelationID { get; set; }
        /// <summary>
        /// 发送类型
        /// </summary>
        [Field(Name = "发送类型", Order = 4)]
        public SendTemplateMessageType SendType { get; set; }
        /// <summary>
        /// 发送模板数据
        /// </summary>
        [Field(Name = "消息", Order = 5)]
        public TemplateMessageParam Data { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [Field(Name = "备注", Order = 6)]
        public string Remark { get; set; }
        /// <summary>
        /// 发送状态
        /// </summary>
        [Field(Name = "发送状态", Order = 7)]
        public SendTemplateMessageStatus Status { get; set; }
        /// <summary>
        /// 状态消息
        /// </summary>
        [Field(Name = "状态消息", Order = 8)]
        public string StatusMessage { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        [Field(Name = "发送人ID", Order = 9)]
        public string UserID { get; set; }
        /// <summary>
        /// 用户名称
        /// </summary>
        [Field(Name = "发送人", Order = 10)]
        public string UserName { get; set; }
    }
}
