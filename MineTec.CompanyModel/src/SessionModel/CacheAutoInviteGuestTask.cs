/*
 * Pairs a timestamp with a list of AutoInviteGuestTaskInFo entries. The constructor stamps
 * CacheTime with the local current time and starts an empty list, so CacheList is non-null on a
 * new instance.
 */
using System;
using System.Collections.Generic;
using WeldeRio.Utility;

namespace MineTec.CompanyModel.SessionModel
{
    public class CacheAutoInviteGuestTask
    {
        public CacheAutoInviteGuestTask()
        {
            this.CacheTime = DateTime.Now;
            this.CacheList = new List<AutoInviteGuestTaskInFo>();
        }

        /// <summary>
        /// 时间
        /// </summary>
        [Field(Name = "时间", Order = 1)]
        public DateTime CacheTime { get; set; }

        /// <summary>
        /// 列表
        /// </summary>
        [Field(Name = "列表", Order = 1)]
        public List<AutoInviteGuestTaskInFo> CacheList { get; set; }
    }
}
