/*
 * Describes one company's configuration row: name, status, a start and end time and the state,
 * remark and durations of its syncs. CompanyID is marked [PrimaryKey]. The class derives from
 * TableTemplate and is marked DbTableSetAttribute(3).
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.ReportModel.MasterModels
{
    /// <summary>
    /// 公司配置信息
    /// </summary>
    [DbTableSetAttribute(3)]
    public class CompanyConfigInFo : TableTemplate
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CompanyConfigInFo()
        {
            // CompanyID is the only [PrimaryKey] property and starts empty. Every fresh instance
            // therefore carries the same key value until a caller sets it.
            CompanyID = string.Empty;
            Name = string.Empty;
            // LastSyncTime starts at DateTime.MinValue, while StartTime, EndTime and UpdataTime
            // start at DateTime.Now.
            LastSyncTime = DateTime.MinValue;
            Status = false;
            // DateTime.Now is read once per field, so StartTime, EndTime and UpdataTime can differ
            // by the time that passes between these assignments.
            StartTime = DateTime.Now;
            EndTime = DateTime.Now;
            // The qualifier ReportModels resolves to MineTec.ReportModel.ReportModels because this
            // namespace sits inside MineTec.ReportModel. SyncStatus starts at Stop (0).
            SyncStatus = ReportModels.SyncRecordStatusOption.Stop;
            SyncRemark = string.Empty;
            // Both sync durations are doubles and start at 0.
            SyncWeiXinTime = 0;
            SyncCompanyTime = 0;
            // CheckStatus and UpdataTime carry no FieldAttribute, unlike every other property in
            // this class.
            CheckStatus = false;
            UpdataTime = DateTime.Now;
        }

        /// <summary>
        /// 公司ID
        /// </summary>
        [FieldAttribute(Name = "公司ID", Order = 1)]
        [PrimaryKey]
        public string CompanyID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [FieldAttribute(Name = "公司名称", Order = 2)]
        public string Name { get; set; }

        /// <summary>
        /// 最后同步时间
        /// </summary>
        [FieldAttribute(Name = "最后同步时间", Order = 3)]
        public DateTime LastSyncTime { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [FieldAttribute(Name = "公司状态", Order = 4)]
        public bool Status { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [FieldAttribute(Name = "开始时间", Order = 5)]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [FieldAttribute(Name = "结束时间", Order = 6)]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 同步状态
        /// </summary>
        [FieldAttribute(Name = "同步状态", Order = 7)]
        public ReportModels.SyncRecordStatusOption SyncStatus { get; set; }

        /// <summary>
        /// 同步备注
        /// </summary>
        [FieldAttribute(Name = "同步备注", Order = 8)]
        public string SyncRemark { get; set; }

        /// <summary>
        /// 同步微信用时
        /// </summary>
        [FieldAttribute(Name = "同步用时", Order = 9)]
        public double SyncWeiXinTime { get; set; }

        /// <summary>
        /// 同步公司库用时
        /// </summary>
        [FieldAttribute(Name = "同步公司用时", Order = 10)]
        public double SyncCompanyTime { get; set; }

        /// <summary>
        /// 检查状态
        /// </summary>
        public bool CheckStatus { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdataTime { get; set; }
    }
}
