/*
 * Defines the database row that records one sent template message, marked DbTableSet(2), derived
 * from TableTemplate and keyed by ID. It stores the follower, template, message content, relation
 * ID, send type and status, send and completion times, a remark and the sending user. These are
 * mostly the values SendTemplateMessageParam carries, plus the content and the two timestamps.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
using System;

namespace MineTec.WeiXinModel.MessageModel.TemplateMessageModel
{
    /// <summary>
    /// 发送历史记录
    /// </summary>
    [DbTableSet(2)]
    public class WeiXinHistoryTemplateMessageInFo : TableTemplate
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public WeiXinHistoryTemplateMessageInFo()
        {
            // ID is the PrimaryKey-tagged property and starts empty, so it must be assigned before
            // the row has a key.
            ID = string.Empty;
            OpenID = string.Empty;
            TemplateID = string.Empty;
            MessageContent = string.Empty;
            RelationID = string.Empty;
            // Defaults to Session, unlike SendTemplateMessageParam, which defaults to Auto.
            SendType = SendTemplateMessageType.Session;
            // Starts at Sending, so a record saved before its outcome is known shows the send as
            // still in progress.
            Status = SendTemplateMessageStatus.Sending;
            // SendTime and SucceedTime both read the local clock at construction, so they start
            // equal or nearly equal. A completion time close to the send time does not by itself
            // show that the send finished.
            SendTime = DateTime.Now;
            SucceedTime = DateTime.Now;
            Remark = string.Empty;
            // The sending user's ID and name start empty and are labelled in Chinese, with the ID
            // tagged as the sender.
            UserID = string.Empty;
            UserName = string.Empty;
        }

        /// <summary>
        /// 主键
        /// </summary>
        [PrimaryKey]
        [Field(Name = "ID", Order = 1)]
        public string ID { get; set; }
        /// <summary>
        /// 粉丝ID
        /// </summary>
        [Field(Name = "粉丝ID", Order = 2)]
        public string OpenID { get; set; }
        /// <summary>
        /// 模板ID
        /// </summary>
        [Field(Name = "模板ID", Order = 3)]
        public string TemplateID { get; set; }
        /// <summary>
        /// 消息内容
        /// </summary>
        [Field(Name = "消息内容", Order = 4)]
        public string MessageContent { get; set; }
        /// <summary>
        /// 关联ID
        /// </summary>
        [Field(Name = "关联ID", Order = 5)]
        public string RelationID { get; set; }
        /// <summary>
        /// 发送类型
        /// </summary>
        [Field(Name = "发送类型", Order = 6)]
        public SendTemplateMessageType SendType { get; set; }
        /// <summary>
        /// 发送状态
        /// </summary>
        [Field(Name = "发送状态", Order = 7)]
        public SendTemplateMessageStatus Status { get; set; }
        /// <summary>
        /// 发送时间
        /// </summary>
        [Field(Name = "发送时间", Order = 8)]
        public DateTime SendTime { get; set; }
        /// <summary>
        /// 完成时间
        /// </summary>
        [Field(Name = "完成时间", Order = 9)]
        public DateTime SucceedTime { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [Field(Name = "备注", Order = 10)]
        public string Remark { get; set; }
        /// <summary>
        /// 发送人ID
        /// </summary>
        [Field(Name = "发送人", Order = 11)]
        public string UserID { get; set; }
        /// <summary>
        /// 发送人
        /// </summary>
        [Field(Name = "发送人名称", Order = 12)]
        public string UserName { get; set; }
    }
}
