/*
 * Tracks sync progress per account, data type, year and month, all four marked [PrimaryKey]. Each
 * row also holds the project type, the last sync time, the last tick, the status, the count per
 * sync, a message and the time used. The class derives from TableTemplate and is marked
 * DbTableSetAttribute(5).
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.ReportModel.ReportModels
{
    /// <summary>
    /// 同步纪录
    /// </summary>
    [DbTableSetAttribute(5)]
    public class SyncRecordInFo : TableTemplate
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SyncRecordInFo()
        {
            // All four key parts start unset: AppID empty, SyncType Unknown, and Year and Month 0.
            // Two fresh records therefore share one key until a caller fills them.
            AppID = string.Empty;
            SyncType = SyncRecordTypeOption.Unknown;
            Year = 0;
            Month = 0;
            // SyncTime starts at DateTime.MinValue, and LastTick, a long, starts at 0.
            SyncTime = DateTime.MinValue;
            LastTick = 0;
            // Status starts at Stop (0). ProjectType is not assigned here, so it starts at its
            // enum default, Unknown (0).
            Status = SyncRecordStatusOption.Stop;
            // SyncCount is the only count that starts above zero, at 100.
            SyncCount = 100;
            SyncMsg = string.Empty;
            // SyncUseTime is a double and starts at 0.
            SyncUseTime = 0;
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
        public SyncRecordTypeOption SyncType { get; set; }

        /// <summary>
        /// 年
        /// </summary>
        [FieldAttribute(Name = "年", Order = 3)]
        [PrimaryKey]
        public int Year { get; set; }

        /// <summary>
        /// 月
        /// </summary>
        [FieldAttribute(Name = "月", Order = 4)]
        [PrimaryKey]
        public int Month { get; set; }

        /// <summary>
        /// 项目类型
        /// </summary>
        [FieldAttribute(Name = "项目类型", Order = 5)]
        public SyncProjectTypeOption ProjectType { get; set; }

        /// <summary>
        /// 最后一次同步中心数据时间
        /// </summary>
        [FieldAttribute(Name = "同步时间", Order = 6)]
        public DateTime SyncTime { get; set; }

        /// <summary>
        /// 最后Tick数量
        /// </summary>
        [FieldAttribute(Name = "最后同步Tick", Order = 7)]
        public long LastTick { get; set; }

        /// <summary>
        /// 同步状态
        /// </summary>
        [FieldAttribute(Name = "同步状态", Order = 8)]
        public SyncRecordStatusOption Status { get; set; }

        /// <summary>
        /// 每次同步数量
        /// </summary>
        [FieldAttribute(Name = "每次同步数量", Order = 9)]
        public int SyncCount { get; set; }

        /// <summary>
        /// 同步显示消息
        /// </summary>
        [FieldAttribute(Name = "同步消息", Order = 10)]
        public string SyncMsg { get; set; }

        /// <summary>
        /// 同步用时
        /// </summary>
        [FieldAttribute(Name = "同步用时", Order = 11)]
        public double SyncUseTime { get; set; }
    }
}
