/*
 * Defines a database record that tracks a WeiXin data sync. It stores the sync type, total and
 * synced counts, status, start and end times, the user, and an error ID and message. It derives
 * from TableTemplate and carries DbTableSetAttribute, and SyncType is the only property marked
 * with PrimaryKeyAttribute.
 */
using System;

namespace MineTec.WeiXinModel.ParamModel
{
    /// <summary>
    /// 同步记录
    /// </summary>
    [WeldeRio.Utility.DataBase.DbTableSetAttribute(1)]
    public class SyncWeiXinDataRecord : WeldeRio.Utility.DataBase.TableTemplate
    {
        /// <summary>
        /// A new record has type Client, status Not, zero counts, error ID 0 and an empty error
        /// message.
        /// </summary>
        public SyncWeiXinDataRecord()
        {
            // SyncType is the only primary key column, so each record is identified by its sync
            // type alone.
            this.SyncType = SyncWeiXinDataTypeOption.Client;
            this.Total = 0;
            this.SyncTotal = 0;
            this.SyncStatus = SyncWeiXinDataStatusOption.Not;
            // Both times start at DateTime.MinValue until set. A duration computed before they are
            // set measures back to the year 1.
            this.SyncStartTime = DateTime.MinValue;
            this.SyncEndTime = DateTime.MinValue;
            // UserID starts as the fixed string "0001", not as an empty string.
            this.UserID = "0001";
            this.ErrorID = 0;
            this.ErrorMessage = string.Empty;
        }

        /// <summary>
        /// 同步类型
        /// </summary>
        [WeldeRio.Utility.DataBase.PrimaryKeyAttribute 
        , WeldeRio.Utility.FieldAttribute(Order = 1, Name = "同步类型")]
        public SyncWeiXinDataTypeOption SyncType { get; set; }
        /// <summary>
        /// 总数量
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 2, Name = "总数量")]
        public int Total { get; set; }
        /// <summary>
        /// 同步数量
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "同步数量")]
        public int SyncTotal { get; set; }
        /// <summary>
        /// 同步状态
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 4, Name = "同步状态")]
        public SyncWeiXinDataStatusOption SyncStatus { get; set; }

        /// <summary>
        /// 同步开始时间
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 5, Name = "同步开始时间")]
        public DateTime SyncStartTime { get; set; }
        /// <summary>
        /// 同步结束时间
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 6, Name = "同步结束时间")]
        public DateTime SyncEndTime { get; set; }

        /// <summary>
        /// 同步用户
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 7, Name = "同步用户")]
        public string UserID { get; set; }
        /// <summary>
        /// 错误ID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 8, Name = "错误ID")]
        public int ErrorID { get; set; }

        /// <summary>
        /// 错误消息
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 9, Name = "错误消息")]
        public string ErrorMessage { get; set; }
    }
}
