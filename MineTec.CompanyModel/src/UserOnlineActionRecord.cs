/*
 * Logs one online-status period of a user. It holds the status entered as ActionType, the client
 * application, IP and Mac, a remark, start and end times, a day value and the total time.
 * CacheUserParam keeps one of these records as LastLogRecord.
 */
namespace MineTec.CompanyModel
{
    using WeldeRio.Utility;
    using WeldeRio.Utility.DataBase;
    using System;

    [DbTableSet(1)]
    public class UserOnlineActionRecord : TableTemplate
    {
        public UserOnlineActionRecord()
        {
            this.ID = string.Empty;
            this.UserID = string.Empty;
            // Day is an int separate from StartTime, and the caller decides how a date maps onto
            // it.
            this.Day = 0;
            this.AppName = AppNameOption.Unknown;
            this.IP = string.Empty;
            this.Mac = string.Empty;
            this.ActionType = UserOnlineStatusOption.Default;
            this.ActionRemark = string.Empty;
            // StartTime is the construction time, while EndTime starts at DateTime.MinValue and
            // TotalTime at 0. An open period can therefore be recognized by EndTime still being
            // MinValue.
            this.StartTime = DateTime.Now;
            this.EndTime = DateTime.MinValue;
            this.TotalTime = 0.0;
        }

        [Field(Name="日志编号", Order=1), PrimaryKey]
        public string ID { get; set; }

        [Field(Name="用户ID", Order=2)]
        public string UserID { get; set; }

        [Field(Name="时间", Order=3)]
        public int Day { get; set; }

        [Field(Name="应用名称", Order=4)]
        public AppNameOption AppName { get; set; }

        [Field(Name="IP", Order=5)]
        public string IP { get; set; }

        [Field(Name="Mac", Order=6)]
        public string Mac { get; set; }

        [Field(Name="操作类型", Order=7)]
        public UserOnlineStatusOption ActionType { get; set; }

        [Field(Name="操作说明", Order=8)]
        public string ActionRemark { get; set; }

        [Field(Name="登录时间", Order=9)]
        public DateTime StartTime { get; set; }

        [Field(Name="离开时间", Order=10)]
        public DateTime EndTime { get; set; }

        [Field(Name="总用时", Order=11)]
        public double TotalTime { get; set; }
    }
}
