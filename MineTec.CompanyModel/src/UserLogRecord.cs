/*
 * Defines a table record for one user's login: ID, user ID and name, login and exit times, client
 * application name and type, IP and Mac. It also stores the online, offline and busy durations as
 * ints. The last UserActionRecord and the list of UserActionRecord entries are both marked
 * NotToConvertOption.NotToDataBase, unlike the other fields. The ID property carries PrimaryKey,
 * and Field Order runs from 1 to 14.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
using WeldeRio.Utility.Model;

namespace MineTec.CompanyModel
{
    [DbTableSet(1)]
    public class UserLogRecord : TableTemplate
    {
        public UserLogRecord()
        {
            // LoginTiem and ExitTime both read DateTime.Now separately, so they start at nearly
            // the same local time. OnlineTime, OfflineTime and BusyTime are not assigned here and
            // start at 0.
            this.ID = string.Empty; this.UserID = string.Empty; this.UserName = string.Empty; this.LoginTiem = DateTime.Now;
            // ClientAppName starts at Unknown and ClientAppType at PC until the client is known.
            this.ExitTime = DateTime.Now; this.ClientAppName = ClientAppNameOption.Unknown; this.ClientAppType = ClientAppTypeOption.PC;
            // ActionLogList starts as an empty list. LastActionRecord is not assigned, so it stays
            // null until set and readers must allow for that.
            this.IP = string.Empty; this.Mac = string.Empty; this.ActionLogList = new List<UserActionRecord>();
        }

        /// <summary>
        /// 日志编号
        /// </summary>
        [Field(Name = "日志编号", Order = 1), PrimaryKey()]
        public string ID { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        [Field(Name = "用户ID", Order = 2)]
        public string UserID { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        [Field(Name = "用户名称", Order = 3)]
        public string UserName { get; set; }

        /// <summary>
        /// 登录时间
        /// </summary>
        [Field(Name = "登录时间", Order = 4)]
        public DateTime LoginTiem { get; set; }

        /// <summary>
        /// 离开时间
        /// </summary>
        [Field(Name = "离开时间", Order = 5)]
        public DateTime ExitTime { get; set; }

        /// <summary>
        /// 客户端应用名称
        /// </summary>
        [Field(Name = "ClientAppName", Order = 6)]
        public ClientAppNameOption ClientAppName { get; set; }

        /// <summary>
        /// 客户端应用类型
        /// </summary>
        [Field(Name = "ActionType", Order = 7)]
        public ClientAppTypeOption ClientAppType { get; set; }

        /// <summary>
        /// IP
        /// </summary>
        [Field(Name = "IP", Order = 8)]
        public string IP { get; set; }

        /// <summary>
        /// Mac
        /// </summary>
        [Field(Name = "Mac", Order = 9)]
        public string Mac { get; set; }

        /// <summary>
        /// 在线时长
        /// </summary>
        [Field(Name = "在线时长", Order = 10)]
        public int OnlineTime { get; set; }

        /// <summary>
        /// 离线时长
        /// </summary>
        [Field(Name = "离线时长", Order = 11)]
        public int OfflineTime { get; set; }

        /// <summary>
        /// 忙碌时长
        /// </summary>
        [Field(Name = "忙碌时长", Order = 12)]
        public int BusyTime { get; set; }

        /// <summary>
        /// 最后一次操作信息
        /// </summary>
        [Field(Name = "最后一次操作信息", Order = 13, NotToConvert = NotToConvertOption.NotToDataBase)]
        public UserActionRecord LastActionRecord { get; set; }

        /// <summary>
        /// 操作记录
        /// </summary>
        [Field(Name = "操作记录", Order = 14, NotToConvert = NotToConvertOption.NotToDataBase)]
        public List<UserActionRecord> ActionLogList { get; set; }

    }
}
