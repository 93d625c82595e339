/*
 * Holds the criteria for per-user session statistics: start and end days as ints, a sort text, a
 * user ID and a NotSummary flag. Each property carries a FieldAttribute name and order.
 */
using WeldeRio.Utility;

namespace MineTec.ReportModel.FilterParam
{
    /// <summary>
    /// 用户会话统计过滤条件
    /// </summary>
    public class UserSessionStatisticsFilterParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public UserSessionStatisticsFilterParam()
        {
            // StartDay and EndDay are ints, unlike the DateTime bounds in the guest and history
            // filters, and both start at 0.
            StartDay = 0;
            EndDay = 0;
            OrderByName = string.Empty;
            UserID = string.Empty;
            NotSummary = false;
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        [FieldAttribute(Name = "开始时间", Order = 1)]
        public int StartDay { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [FieldAttribute(Name = "结束时间", Order = 2)]
        public int EndDay { get; set; }

        /// <summary>
        /// 排序名称
        /// </summary>
        [FieldAttribute(Name = "排序字段", Order = 3)]
        public string OrderByName { get; set; }

        /// <summary>
        /// 客服ID
        /// </summary>
        [FieldAttribute(Name = "客服ID", Order = 4)]
        public string UserID { get; set; }

        /// <summary>
        /// 不进行汇总
        /// </summary>
        [FieldAttribute(Name = "不汇总", Order = 5)]
        public bool NotSummary { get; set; }
    }
}
