/*
 * Holds the filter for WeiXinMP daily report queries: an AppID plus start and end times stored as
 * ints, each property tagged through FieldAttribute with a Name and an Order running 1 to 3.
 */
using WeldeRio.Utility;

namespace MineTec.ReportModel.FilterParam
{
    /// <summary>
    /// 获取微信公众每日统计的条件
    /// </summary>
    public class WeiXinMPDayReportFilterParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public WeiXinMPDayReportFilterParam()
        {
            // Defaulting to an empty string and zeros means a freshly built filter starts with no
            // null AppID and both time bounds at 0.
            AppID = string.Empty;
            StartTime = 0;
            EndTime = 0;
        }

        /// <summary>
        /// 公众号ID
        /// </summary>
        [FieldAttribute(Name = "AppID", Order = 1)]
        public string AppID { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [FieldAttribute(Name = "开始时间", Order = 2)]
        public int StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [FieldAttribute(Name = "结束时间", Order = 3)]
        public int EndTime { get; set; }
    }
}
