/*
 * Stores the sync settings of one project, with both AppID and SyncType marked [PrimaryKey]. It
 * also holds a creation time, a domain code, a status flag, a token, and the time, duration and
 * remark of the last sync. The class derives from TableTemplate and is marked
 * DbTableSetAttribute(1).
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.ReportModel.ReportModels
{
    /// <summary>
    /// 项目同步配置
    /// </summary>
    [DbTableSetAttribute(1)]
    public class SyncProjectConfigInFo : TableTemplate
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SyncProjectConfigInFo()
        {
            // Both key parts start unset, AppID empty and SyncType Unknown (0). Two fresh
            // instances therefore share the same key values until a caller fills them.
            AppID = string.Empty;
            SyncType = SyncProjectTypeOption.Unknown;
            // CreateTime captures the clock when the object is built, while SyncTime starts at
            // DateTime.MinValue so it differs from any real sync time.
            CreateTime = DateTime.Now;
            DomainCode = string.Empty;
            Status = false;
            Token = string.Empty;
            SyncTime = DateTime.MinValue;
            // SyncUseTime is a double and starts at 0.
            SyncUseTime = 0;
            SyncRemark = string.Empty;
        }

        /// <summary>
        /// 公众号ID
        /// </summary>
        [FieldAttribute(Name = "AppID", Order = 1)]
        [PrimaryKey]
        public string AppID { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        [FieldAttribute(Name = "同步数据类型", Order = 2)]
        [PrimaryKey]
        public SyncProjectTypeOption SyncType { get; set; }

        /// <summary>
        /// 建立时间
        /// </summary>
        [FieldAttribute(Name = "建立时间", Order = 3)]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 域名代码
        /// </summary>
        [FieldAttribute(Name = "DomainCode", Order = 4)]
        public string DomainCode { get; set; }

        /// <summary>
        /// 同步状态
        /// 同步管理中心和具体项目同一时候只允许一个进程存在
        /// </summary>
        [FieldAttribute(Name = "状态", Order = 5)]
        public bool Status { get; set; }

        /// <summary>
        /// 令牌
        /// </summary>
        [FieldAttribute(Name = "令牌", Order = 6)]
        public string Token { get; set; }

        /// <summary>
        /// 最后一次同步数据的时间
        /// </summary>
        [FieldAttribute(Name = "同步时间", Order = 7)]
        public DateTime SyncTime { get; set; }

        /// <summary>
        /// 同步消耗的时间
        /// </summary>
        [FieldAttribute(Name = "同步用时", Order = 8)]
        public double SyncUseTime { get; set; }

        /// <summary>
        /// 同步说明
        /// </summary>
        [FieldAttribute(Name = "同步说明", Order = 9)]
        public string SyncRemark { get; set; }
    }
}
