/*
 * A storage-mapped record with the Big table setting, holding a title, a filter string and its
 * remark, an AppID, a message type and content, two progress counts, a boolean status, and start,
 * end and creation times. Unlike AutoMassTaskInfo, it has no send-time fields and keeps its counts
 * in int rather than long.
 */
using WeldeRio.Utility.DataBase;
using System;
using WeldeRio.Utility;
namespace MineTec.CompanyModel.SessionModel
{
    [DbTableSet(DBCountInOneTable.Big)]
    public class CustomMassTaskInFo : TableTemplate
    {
        public CustomMassTaskInFo()
        {

            this.ID = string.Empty;
            this.Title = string.Empty;
            this.FilterValue = string.Empty;
            this.FilterRemark = string.Empty;
            this.AppID = string.Empty;
            this.MsgType = CompanyMsgTypeOption.Text;
            this.MessageContent = string.Empty;
            this.AppCount = 0;
            this.CompleteCount = 0;
            this.Status = false;
            // StartTime and CreateTime both read the local clock here, so a fresh instance holds
            // nearly the same moment in each, while EndTime stays at DateTime.MinValue until
            // assigned.
            this.StartTime = DateTime.Now;
            this.EndTime = DateTime.MinValue;
            this.CreateUserID = string.Empty;
            this.CreateTime = DateTime.Now;
        }
        [FieldAttribute(Name = " 群任务ID", Order = 1), PrimaryKey]
        public string ID { get; set; }
        [FieldAttribute(Name = "群发标题", Order = 2)]
        public string Title { get; set; }
        [FieldAttribute(Name = "条件", Order = 3)]
        public string FilterValue { get; set; }
        [FieldAttribute(Name = "条件注释", Order = 4)]
        public string FilterRemark { get; set; }
        [FieldAttribute(Name = "AppID", Order = 5)]
        public string AppID { get; set; }
        [FieldAttribute(Name = "消息类型", Order = 6)]
        public CompanyMsgTypeOption MsgType { get; set; }
        [FieldAttribute(Name = "消息内容", Order = 7)]
        public string MessageContent { get; set; }
        /// <summary>
        /// AppCount and CompleteCount are independent ints; nothing in this class keeps
        /// CompleteCount at or below AppCount.
        /// </summary>
        [FieldAttribute(Name = "应用数量", Order = 8)]
        public int AppCount { get; set; }
        [FieldAttribute(Name = "完成数量", Order = 9)]
        public int CompleteCount { get; set; }
        [FieldAttribute(Name = "群发状态", Order = 10)]
        public bool Status { get; set; }
        [FieldAttribute(Name = "开始时间", Order = 11)]
        public DateTime StartTime { get; set; }
        [FieldAttribute(Name = "结束时间", Order = 12)]
        public DateTime EndTime { get; set; }
        [FieldAttribute(Name = "建立人", Order = 13)]
        public string CreateUserID { get; set; }
        [FieldAttribute(Name = "建立时间", Order = 14)]
        public DateTime CreateTime { get; set; }

    }
}
