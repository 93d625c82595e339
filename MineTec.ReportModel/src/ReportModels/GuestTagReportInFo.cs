/*
 * Stores one tag's report row: the tag ID, marked [PrimaryKey], the guest total and the time the
 * figures were made. The class derives from TableTemplate and is marked DbTableSetAttribute(1).
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.ReportModel.ReportModels
{
    /// <summary>
    /// 访客标签统计报表
    /// </summary>
    [DbTableSetAttribute(1)]
    public class GuestTagReportInFo : TableTemplate
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public GuestTagReportInFo()
        {
            // MakeTime starts at DateTime.MinValue, so a row never stamped with a real time can be
            // told apart from one that was.
            ID = string.Empty;
            GuestTotal = 0;
            MakeTime = DateTime.MinValue;
        }

        /// <summary>
        /// 标签ID
        /// </summary>
        [FieldAttribute(Name = "标签ID", Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        /// 访客总数
        /// </summary>
        [FieldAttribute(Name = "访客总数", Order = 2)]
        public int GuestTotal { get; set; }

        /// <summary>
        /// 生成数据时间
        /// </summary>
        [FieldAttribute(Name = "生成数据时间", Order = 3)]
        public DateTime MakeTime { get; set; }
    }
}
