/*
 * Defines a compact per-company summary. CompanyPackInfo carries the company ID, a server tick
 * value, guest, first-visit and session totals, and one nested CompanyDataTickTime. That nested
 * record keeps a separate long tick value for each data category: sessions, online users, user
 * session statistics, recent contacts and app session statistics. It holds the same counters as
 * CompanyPackeModel, but has tick values where that class has full lists.
 */
using WeldeRio.Utility;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 公司包信息
    /// </summary>
    public class CompanyPackInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CompanyPackInfo()
        {
            this.CompanyID = string.Empty;
            this.ServerTickTime = 0;
            this.GuestTotal = 0;
            this.TotalFirstCount = 0;
            this.TotalSessionCount = 0;
            // DataTickTime is created here rather than left null. Code can therefore read or set
            // DataTickTime.SessionTickTime and the other ticks on a new instance without a null
            // check.
            this.DataTickTime = new CompanyDataTickTime();
        }

        /// <summary>
        /// 公司ID
        /// </summary>
        [Field(Name = "公司ID", Order = 1)]
        public string CompanyID { get; set; }

        /// <summary>
        /// 服务器TickTime
        /// </summary>
        [Field(Name = "ServerTime", Order = 2)]
        public long ServerTickTime { get; set; }

        /// <summary>
        /// 访客总数
        /// </summary> 
        [Field(Name = "今日访客总数", Order = 3)]
        public int GuestTotal { get; set; }

        /// <summary>
        /// 首次访问数
        /// </summary>
        [Field(Name = "首次访问数", Order = 4)]
        public int TotalFirstCount { get; set; }

        /// <summary>
        /// 会话总数
        /// </summary>
        [Field(Name = "会话总数", Order = 5)]
        public int TotalSessionCount { get; set; }

        /// <summary>
        /// 公司数据TickTime
        /// </summary>
        [Field(Name = "公司数据TickTime", Order = 6)]
        public CompanyDataTickTime DataTickTime { get; set; }
    }

    /// <summary>
    /// 公司数据TickTime记录
    /// </summary>
    public class CompanyDataTickTime
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CompanyDataTickTime()
        {
            // Each category tick starts at 0, below any positive tick. A comparison such as
            // incomingTick > SessionTickTime is therefore true for any positive incoming value on
            // a fresh record.
            this.SessionTickTime = 0;
            this.OnlineUserTickTime = 0;
            this.UserSessionStatisticsTickTime = 0;
            this.RecentContactTickTime = 0;
            this.AppSessionStatisticsTickTime = 0;
        }

        /// <summary>
        /// 会话缓存Tick时间
        /// </summary>
        [Field(Name = "会话缓存TickTime", Order = 1)]
        public long SessionTickTime { get; set; }

        /// <summary>
        /// 在线用户Tick
        /// </summary>
        [Field(Name = "在线用户TickTime", Order = 2)]
        public long OnlineUserTickTime { get; set; }

        /// <summary>
        /// 用户会话统计TickTime
        /// </summary>
        [Field(Name = "用户会话统计TickTime", Order = 3)]
        public long UserSessionStatisticsTickTime { get; set; }

        /// <summary>
        /// 最近联系人TickTime
        /// </summary>
        [Field(Name = "最近联系人TickTime", Order = 4)]
        public long RecentContactTickTime { get; set; }

        /// <summary>
        /// App统计信息TickTime
        /// </summary>
        [Field(Name = "应用会话统计TickTime", Order = 5)]
        public long AppSessionStatisticsTickTime { get; set; }
    }
}
