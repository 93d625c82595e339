/*
 * Defines a table record for a single user action, together with the enum of action kinds.
 * UserLogRecord holds instances of it in LastActionRecord and ActionLogList. Both ID and LogID
 * carry the PrimaryKey attribute. The constructor sets every string to empty, ActionType to Other
 * and ActionTime to the local current time, so no member starts null. Properties carry Field
 * attributes giving a name and an Order from 1 to 10.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;


namespace MineTec.CompanyModel
{
    [DbTableSet(1)]
    public class UserActionRecord : TableTemplate
    {
        public UserActionRecord()
        {
            this.ID = string.Empty; this.LogID = string.Empty; this.ActionType = UserActionTypeOption.Other; this.ActionModuleName = string.Empty;
            this.ActionFuncName = string.Empty; this.ActionDetail = string.Empty; this.ActionResult = string.Empty;
            // EndTime begins at DateTime.MinValue and TotalTime at 0 until they are assigned.
            // TotalTime is a double, so it can hold fractional durations.
            this.ActionTime = DateTime.Now; this.EndTime = DateTime.MinValue; this.TotalTime = 0D;
        }

        /// <summary>
        /// ID
        /// </summary>
        [Field(Name = "ID", Order = 1), PrimaryKey()]
        public string ID { get; set; }

        /// <summary>
        /// 日志ID
        /// </summary>
        [Field(Name = "日志ID", Order = 2), PrimaryKey()]
        public string LogID { get; set; }

        /// <summary>
        /// 操作类型
        /// </summary>
        [Field(Name = "ActionType", Order = 3)]
        public UserActionTypeOption ActionType { get; set; }

        /// <summary>
        /// 操作模块名称
        /// </summary>
        [Field(Name = "操作模块名称", Order = 4)]
        public string ActionModuleName { get; set; }

        /// <summary>
        /// 操作功能名称
        /// </summary>
        [Field(Name = "操作功能名称", Order = 5)]
        public string ActionFuncName { get; set; }

        /// <summary>
        /// 操作详情
        /// </summary>
        [Field(Name = "ActionDetail", Order = 6)]
        public string ActionDetail { get; set; }

        /// <summary>
        /// 操作结果
        /// </summary>
        [Field(Name = "ActionResult", Order = 7)]
        public string ActionResult { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        [Field(Name = "ActionTime", Order = 8)]
        public DateTime ActionTime { get; set; }

        /// <summary>
        /// 操作结束时间
        /// </summary>
        [Field(Name = "结束时间", Order = 9)]
        public DateTime EndTime { get; set; }

        /// <summary>
        ///  用时
        /// </summary>
        [Field(Name = "用时", Order = 10)]
        public double TotalTime { get; set; }
    }

    /// <summary>
    /// 用户操作执行类型
    /// </summary>
    public enum UserActionTypeOption
    {
        /// <summary>
        /// Numbers are explicit, so each member keeps its value if members move. Other (0) is both
        /// the default(UserActionTypeOption) value and the constructor's starting choice.
        /// </summary>
        Other = 0,
        Login = 1,
        OnLine = 2,
        Busy = 3,
        Logout = 4,
        Out = 5,
        OffLine = 6,
        ForceOffLine = 7,
        SystemOff = 8,
        ForceOff = 9,
        Setting = 10,
        Session = 11,
        CompanyAction = 12,
        WeiXinAction = 13
    }
}
