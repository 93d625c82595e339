/*
 * Holds one agent's settings and running counters for allotting sessions: online state,
 * department, whether allotment is enabled, guest limits, level, a daily time window, daily
 * counts, timestamps and the IDs of sessions already taken. AllotTimeStatus combines the daily cap
 * and the time window into one true or false answer. It reads only DayAllotCount,
 * MaxDayAllotGuestCount, AllotStartTime, AllotEndTime and the local clock. It does not look at
 * AllotSession, UserOnlineStatus or MaxGuestCount, so callers must check those separately.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 会话分配用户
    /// </summary>
    public class SessionAllotUser
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SessionAllotUser()
        {
            this.UserID = string.Empty;
            this.UserName = string.Empty;
            this.OnlineTime = DateTime.Now;
            this.UserOnlineStatus = UserOnlineStatusOption.Default;
            this.DepartmentID = string.Empty;
            this.AllotSession = false;
            this.MaxGuestCount = 0;
            this.Level = 0;
            // AllotStartTime and AllotEndTime are clock times written as HHmm integers, for
            // example 930 for 09:30 and 1800 for 18:00. When both are 0, AllotTimeStatus applies
            // no window.
            this.AllotStartTime = 0;
            this.AllotEndTime = 0;
            this.PermanentBelongs = false;
            this.DayAllotCount = 0;
            this.StartAllotTime = DateTime.MinValue;
            this.LastAllotTime = DateTime.MinValue;
            this.AppName = AppNameOption.Unknown;
            this.NickName = string.Empty;
            // SessionIDList is the only collection created here, and it starts empty so callers
            // can add to it without a null check.
            this.SessionIDList = new List<string>();
            this.MaxSessionTickTime = 0;
            // A MaxDayAllotGuestCount of 0 means AllotTimeStatus applies no daily cap.
            this.MaxDayAllotGuestCount = 0;
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        [Field(Name = "用户ID", Order = 1)]
        public string UserID { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        [Field(Name = "用户名", Order = 2)]
        public string UserName { get; set; }
        /// <summary>
        /// 上线时间
        /// </summary>
        [Field(Name = "上线时间", Order = 3)]
        public DateTime OnlineTime { get; set; }
        /// <summary>
        /// 当前状态
        /// </summary>
        [Field(Name = "用户在线状态", Order = 4)]
        public UserOnlineStatusOption UserOnlineStatus { get; set; }
        /// <summary>
        /// 部门ID
        /// </summary>
        [Field(Name = "部门ID", Order = 5)]
        public string DepartmentID { get; set; }
        /// <summary>
        /// 分配访客
        /// </summary>
        [Field(Name = "分配对话", Order = 6)]
        public bool AllotSession { get; set; }
        /// <summary>
        /// 最大接待访客数
        /// </summary>
        [Field(Name = "最大接待访客数量", Order = 7)]
        public int MaxGuestCount { get; set; }
        /// <summary>
        /// 客服等级
        /// </summary>
        [Field(Name = "客服等级", Order = 8)]
        public int Level { get; set; }
        /// <summary>
        /// 分配开始时间
        /// </summary>
        [Field(Name = "分配开始时间", Order = 9)]
        public int AllotStartTime { get; set; }
        /// <summary>
        /// 分配结束时间
        /// </summary>
        [Field(Name = "分配结束时间", Order = 10)]
        public int AllotEndTime { get; set; }
        /// <summary>
        /// 是否专属客服
        /// </summary>
        [Field(Name = "专属客服", Order = 11)]
        public bool PermanentBelongs { get; set; }
        /// <summary>
        /// 日分配数量
        /// </summary>
        [Field(Name = "日分配数量", Order = 12)]
        public int DayAllotCount { get; set; }
        /// <summary>
        /// 开始分配时间
        /// </summary>
        [Field(Name = "开始分配时间", Order = 13)]
        public DateTime StartAllotTime { get; set; }
        /// <summary>
        /// 最后分配时间
        /// </summary>
        [Field(Name = "最后分配时间", Order = 14)]
        public DateTime LastAllotTime { get; set; }
        /// <summary>
        /// 应用名称
        /// </summary>
        [Field(Name = "客户端", Order = 15)]
        public AppNameOption AppName { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
        [Field(Name = "客服昵称", Order = 16)]
        public string NickName { get; set; }
        /// <summary>
        /// 已获取到的会话列表
        /// </summary>
        [Field(Name = "以获取到的会话列表", Order = 17)]
        public List<string> SessionIDList { get; set; }
        /// <summary>
        /// 最大会话Tick时间
        /// </summary>
        [Field(Name = "最大会话TickTime", Order = 18)]
        public long MaxSessionTickTime { get; set; }
        /// <summary>
        /// 当然最大分配量
        /// </summary>
        [Field(Name = "当然最大分配量", Order = 19)]
        public int MaxDayAllotGuestCount { get; set; }
        /// <summary>
        /// 客服设置的分配时间状态
        /// </summary>
        public bool AllotTimeStatus
        {
            get
            {
                bool result = false;
                // The cap check passes when DayAllotCount is below MaxDayAllotGuestCount or when
                // the cap is 0. For example, 5 allotted against a cap of 5 fails, and the getter
                // returns false without looking at the time window.
                if (this.DayAllotCount < this.MaxDayAllotGuestCount || this.MaxDayAllotGuestCount == 0)
                {
                    if (this.AllotStartTime == 0 && this.AllotEndTime == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        // The current local time becomes an HHmm integer, so 14:05 gives 1405 and
                        // 00:30 gives 30, which makes integer comparison follow clock order within
                        // one day.
                        int Now = Convert.ToInt32(DateTime.Now.ToString("HHmm"));
                        if (this.AllotStartTime < this.AllotEndTime)
                        {
                            // This is an ordinary window. With start 900 and end 1800, any Now
                            // from 900 to 1800 inclusive passes, and a start of 0 with end 1800
                            // accepts 0 to 1800.
                            if (this.AllotStartTime <= Now && Now <= this.AllotEndTime)
                            {
                                result = true;
                            }   
                        }
                        else if (this.AllotStartTime > this.AllotEndTime)
                        {
                            // This window crosses midnight. With start 2200 and end 600, Now
                            // passes from 2200 to 2359 and from 0 to 600, so 2330 and 100 pass
                            // while 1200 fails. With start 900 and end 0, it accepts 900 to 2359
                            // plus the single minute 0.
                            if ((this.AllotStartTime <= Now && Now <= 2359) ||(0 <= Now && Now <= this.AllotEndTime))
                            {
                                result = true;
                            }   
                        }
                        else
                        {
                            // Equal nonzero bounds, such as 1200 and 1200, leave the window
                            // unrestricted rather than limiting it to one minute.
                            result = true;
                        }
                    }                    
                }
                return result;
            }
        }
    }
}
