/*
 * A storage-mapped task record with the Big table setting, keyed by ID, that ties an AppID and a
 * guest to a description, a result, a state, and owner, runner and creator IDs, plus five times.
 * The constructor sets State to Record, CreateTime to the local clock and the other four times to
 * DateTime.MinValue. Five of the ID fields carry IsIndex = true in their FieldAttribute.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
namespace MineTec.CompanyModel
{
    [DbTableSet(DBCountInOneTable.Big)]
    public class UserTaskInfo : TableTemplate
    {
        public UserTaskInfo()
        {

            this.ID = string.Empty;
            this.AppID = string.Empty;
            this.GuestID = string.Empty;
            this.GuestName = string.Empty;
            this.Remark = string.Empty;
            this.Result = string.Empty;
            this.State = UserTaskStateOption.Record;
            this.TaskUserID = string.Empty;
            this.TaskUserName = string.Empty;
            this.RunUserID = string.Empty;
            this.CreateUserID = string.Empty;
            this.CreateTime = DateTime.Now;
            this.RunTime = DateTime.MinValue;
            this.TaskTime = DateTime.MinValue;
            this.Deadline = DateTime.MinValue;
            this.RelationID = string.Empty;
            this.GetTime = DateTime.MinValue;
        }

        [FieldAttribute(Name = "事件ID", Order = 1)]
        [PrimaryKey]
        public string ID { set; get; }
        /// <summary>
        /// IsIndex is set on AppID, GuestID, TaskUserID, RunUserID and CreateUserID but not on
        /// RelationID or the primary key, so those five columns are the ones marked for indexing.
        /// </summary>
        [FieldAttribute(Name = "应用ID", Order = 2, IsIndex = true)]
        public string AppID { set; get; }
        [FieldAttribute(Name = "访客ID", Order = 3, IsIndex = true)]
        public string GuestID { set; get; }
        [FieldAttribute(Name = "访客名称", Order = 4)]
        public string GuestName { set; get; }
        [FieldAttribute(Name = "事件描述", Order = 5)]
        public string Remark { set; get; }
        [FieldAttribute(Name = "事件结果", Order = 6)]
        public string Result { set; get; }
        [FieldAttribute(Name = "状态", Order = 7)]
        public UserTaskStateOption State { set; get; }
        [FieldAttribute(Name = "任务所属人ID", Order = 8, IsIndex = true)]
        public string TaskUserID { set; get; }
        /// <summary>
        /// Name fields such as GuestName and TaskUserName are stored on the task itself, so this
        /// class does not update them when the matching guest or user changes.
        /// </summary>
        [FieldAttribute(Name = "任务所属人ID", Order = 9)]
        public string TaskUserName { set; get; }
        [FieldAttribute(Name = "执行人", Order = 10, IsIndex = true)]
        public string RunUserID { set; get; }
        [FieldAttribute(Name = "建立人", Order = 11, IsIndex = true)]
        public string CreateUserID { set; get; }
        [FieldAttribute(Name = "建立时间", Order = 12)]
        public DateTime CreateTime { set; get; }
        [FieldAttribute(Name = "执行时间", Order = 13)]
        public DateTime RunTime { set; get; }
        [FieldAttribute(Name = "任务时间", Order = 14)]
        public DateTime TaskTime { set; get; }
        [FieldAttribute(Name = "截止时间", Order = 15)]
        public DateTime Deadline { set; get; }
        [FieldAttribute(Name = "关联ID", Order = 16)]
        public string RelationID { set; get; }
        [FieldAttribute(Name = "领取时间", Order = 17)]
        public DateTime GetTime { set; get; }
    }
}
