/*
 * Bundles one company's state into a single packet: a server tick value, company ID, and guest,
 * session and first-visit totals. It also holds lists of sessions, cached users, user and app
 * session statistics, auto-invite guest tasks, update notices, broadcast messages, user tasks and
 * recent contacts. The class only holds these element types and has no logic over them. Its
 * counters match those in CompanyPackInfo, which has per-category tick values where this class has
 * lists.
 */
using MineTec.CompanyModel.SessionModel;
using WeldeRio.Utility;
using System.Collections.Generic;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 组包数据包
    /// 公司在线人数
    /// 会话ID
    /// TickTime
    /// 关于自动邀请
    /// </summary>
    public class CompanyPackeModel
    {
        /// <summary>
        ///构造函数
        /// </summary>
        public CompanyPackeModel()
        {
            // ServerTickTime starts at 0 and is not filled in here, so a packet nobody updates
            // reports 0.
            this.ServerTickTime = 0;
            // The constructor creates all nine lists empty. A packet with nothing to report
            // therefore iterates as empty collections, and callers can Add without null checks.
            this.SessionList = new List<CompanySessionParam>();
            this.UserList = new List<CacheUserParam>();
            this.UserSessionStatistics = new List<UserSessionStatisticsRecord>();
            this.GuestTotal = 0;
            this.AutoInviteGuestList = new List<AutoInviteGuestTaskInFo>();
            // InformList holds UpdateInformParam entries, each identifying an app, a service type
            // and a model name with a tick value.
            this.InformList = new List<UpdateInformParam>();
            this.BroadcastMessageList = new List<BroadcastMessageInFo>();
            this.CompanyID = string.Empty;
            this.UserTaskList = new List<UserTaskInfo>();
            this.RecentContactList = new List<RecentContactInfo>();
            // TotalSessionCount and TotalFirstCount start at 0 like GuestTotal. They are
            // independent values with no link to the lengths of SessionList or UserList.
            this.TotalSessionCount = 0;
            this.TotalFirstCount = 0;
            this.AppSessionStatisticsList = new List<AppSessionStatisticsRecord>();
        }

        /// <summary>
        /// 服务器时间
        /// </summary>
        [Field(Name = "ServerTime", Order = 1)]
        public long ServerTickTime { get; set; }

        /// <summary>
        /// 会话列表
        /// </summary>
        [Field(Name = "会话列表", Order = 2)]
        public List<CompanySessionParam> SessionList { get; set; }

        /// <summary>
        /// 用户列表
        /// </summary>
        [Field(Name = "用户列表", Order = 3)]
        public List<CacheUserParam> UserList { get; set; }

        /// <summary>
        /// 用户会话统计
        /// </summary>
        [Field(Name = "客服会话统计", Order = 4)]
        public List<UserSessionStatisticsRecord> UserSessionStatistics { get; set; }

        /// <summary>
        /// 访客当天访问总数
        /// </summary>
        [Field(Name = "今日访客总数", Order = 5)]
        public int GuestTotal { get; set; }

        /// <summary>
        /// 今日预约的访客列表
        /// </summary>
        [Field(Name = "今日预约访客列表", Order = 6)]
        public List<AutoInviteGuestTaskInFo> AutoInviteGuestList { get; set; }

        /// <summary>
        /// 通知列表
        /// </summary>
        [Field(Name = "通知列表", Order = 7)]
        public List<UpdateInformParam> InformList { get; set; }

        /// <summary>
        /// 广播信息
        /// </summary>
        [Field(Name = "广播信息", Order = 8)]
        public List<BroadcastMessageInFo> BroadcastMessageList { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        [Field(Name = "公司ID", Order = 9)]
        public string CompanyID { get; set; }

        /// <summary>
        /// 用户任务
        /// </summary>
        [Field(Name = "用户任务", Order = 10)]
        public List<UserTaskInfo> UserTaskList { get; set; }

        /// <summary>
        /// 最近联系列表
        /// </summary>
        [Field(Name = "最近联系列表", Order = 11)]
        public List<RecentContactInfo> RecentContactList { get; set; }

        /// <summary>
        /// 会话总数
        /// </summary>
        [Field(Name = "会话总数", Order = 12)]
        public int TotalSessionCount { get; set; }

        /// <summary>
        /// 首次访问数
        /// </summary>
        [Field(Name = "首次访问数", Order = 13)]
        public int TotalFirstCount { get; set; }

        /// <summary>
        /// 应用统计信息
        /// </summary>
        [Field(Name = "应用统计", Order = 14)]
        public List<AppSessionStatisticsRecord> AppSessionStatisticsList { get; set; }
    }
}
