/*
 * A storage-mapped task record with the Big table setting rather than Normal. It holds the send
 * setting (a SendWeek string plus hour and minute integers) and the message type and content. It
 * also holds a filter string with its remark, a status enum, running totals, the last send time
 * and a result text. The constructor starts the task in the Wait status with every counter at
 * zero.
 */
using WeldeRio.Utility.DataBase;
using System;
using WeldeRio.Utility;
namespace MineTec.CompanyModel.SessionModel
{
    [DbTableSet(DBCountInOneTable.Big)]
    public class AutoMassTaskInfo : TableTemplate
    {
        public AutoMassTaskInfo()
        {
            this.ID = string.Empty;
            AppID = string.Empty;
            // SendWeek is a comma-separated string, not a parsed set: the default lists seven
            // values, 1 through 7, and nothing in this class limits what it may contain.
            SendWeek = "1,2,3,4,5,6,7";
            SendTimeHour = 0;
            SendTimeMinute = 0;
            MsgType = CompanyMsgTypeOption.Text;
            MessageContent = string.Empty;
            FilterValue = string.Empty;
            FilterRemark = string.Empty;
            Status = AutoMassTaskStatusOption.Wait;
            CreateUserID = string.Empty;
            CreateTime = DateTime.Now;
            // LastSendTime starts at DateTime.MinValue, unlike CreateTime, which takes the local
            // clock at construction.
            LastSendTime = DateTime.MinValue;
            SendTotalCount = 0;
            SendCompleteCount = 0;
            InviteCompleteCount = 0;
            SendResult = string.Empty;
        }
        [FieldAttribute(Name = "ID", Order = 1), PrimaryKey]
        public string ID { get; set; }
        [FieldAttribute(Name = "AppID", Order = 2)]
        public string AppID { get; set; }
        [FieldAttribute(Name = "周", Order = 3)]
        public string SendWeek { get; set; }
        [FieldAttribute(Name = "发送时间", Order = 4)]
        public int SendTimeHour { get; set; }
        [FieldAttribute(Name = "分钟", Order = 5)]
        public int SendTimeMinute { get; set; }
        [FieldAttribute(Name = "消息类型", Order = 6)]
        public CompanyMsgTypeOption MsgType { get; set; }
        [FieldAttribute(Name = "消息", Order = 7)]
        public string MessageContent { get; set; }
        [FieldAttribute(Name = "筛选条件", Order = 8)]
        public string FilterValue { get; set; }
        [FieldAttribute(Name = "条件注释", Order = 9)]
        public string FilterRemark { get; set; }
        [FieldAttribute(Name = "状态", Order = 10)]
        public AutoMassTaskStatusOption Status { get; set; }
        [FieldAttribute(Name = "建立人", Order = 11)]
        public string CreateUserID { get; set; }
        [FieldAttribute(Name = "建立时间", Order = 12)]
        public DateTime CreateTime { get; set; }
        [FieldAttribute(Name = "最后发送时间", Order = 13)]
        public DateTime LastSendTime { get; set; }
        /// <summary>
        /// The three totals are long rather than int, so they can count past the int limit of
        /// 2,147,483,647.
        /// </summary>
        [FieldAttribute(Name = "发送次数", Order = 14)]
        public long SendTotalCount { get; set; }
        [FieldAttribute(Name = "发送成功总数量", Order = 15)]
        public long SendCompleteCount { get; set; }
        [FieldAttribute(Name = "邀请成功人数", Order = 16)]
        public long InviteCompleteCount { get; set; }
        [FieldAttribute(Name = "发送结果", Order = 17)]
        public string SendResult { get; set; }
    }
}
