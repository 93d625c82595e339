/*
 * Logs one action a user performed in a client application. It is keyed by ID alone and holds the
 * user, the application, an action type, free-text message, result and parameter strings, and the
 * action time.
 */
namespace MineTec.CompanyModel
{
    using WeldeRio.Utility;
    using WeldeRio.Utility.DataBase;
    using System;

    [DbTableSet(1)]
    public class UserAppActionRecord : TableTemplate
    {
        public UserAppActionRecord()
        {
            this.ID = string.Empty;
            this.UserID = string.Empty;
            // New records default to AppName Unknown and ActionType Other.
            this.AppName = AppNameOption.Unknown;
            this.ActionType = UserAppActionOption.Other;
            this.ActionMessage = string.Empty;
            this.ActionResult = string.Empty;
            // ActionTime takes the local time at construction, so building the record when the
            // action happens timestamps it.
            this.ActionTime = DateTime.Now;
            this.ActionParam = string.Empty;
        }

        [Field(Name="ID", Order=1), PrimaryKey]
        public string ID { get; set; }

        [Field(Name="用户ID", Order=2)]
        public string UserID { get; set; }

        [Field(Name="应用名称", Order=3)]
        public AppNameOption AppName { get; set; }

        [Field(Name="操作类型", Order=4)]
        public UserAppActionOption ActionType { get; set; }

        [Field(Name="操作信息", Order=5)]
        public string ActionMessage { get; set; }

        [Field(Name="ActionResult", Order=6)]
        public string ActionResult { get; set; }

        [Field(Name="ActionTime", Order=7)]
        public DateTime ActionTime { get; set; }

        [Field(Name="参数", Order=8)]
        public string ActionParam { get; set; }
    }
}
