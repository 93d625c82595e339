/*
 * Carries log query criteria: log type, user ID, year, a day range, paging values, and two
 * free-text strings for a filter condition and an ordering. The constructor sets every field,
 * choosing the Login log type and zero or empty values for the rest.
 */
using WeldeRio.Utility;
using System;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 日志过滤参数
    /// </summary>
    public class LogFilterParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public LogFilterParam()
        {
            this.LogType = LogTypeOption.Login;
            this.UserID = string.Empty;
            // Year 0 lies outside the DateTime year range of 1 to 9999.
            this.Year = 0;
            // Both days start at DateTime.MinValue, so an untouched filter has StartDay equal to
            // EndDay.
            this.StartDay = DateTime.MinValue;
            this.EndDay = DateTime.MinValue;
            // PageIndex and PageSize start at 0. With a zero PageSize, any offset computed as
            // PageIndex * PageSize is 0.
            this.PageIndex = 0;
            this.PageSize = 0;
            this.SqlValue = string.Empty;
            this.OrderValue = string.Empty;
        }

        /// <summary>
        /// 日志类型
        /// </summary>
        [FieldAttribute(Name = "日志类型", Order = 1)]
        public LogTypeOption LogType { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        [FieldAttribute(Name = "用户ID", Order = 2)]
        public string UserID { get; set; }
        
        /// <summary>
        /// 年
        /// </summary>
        [FieldAttribute(Name = "年", Order = 3)]
        public int Year { get; set; }

        /// <summary>
        /// 开始日期
        /// </summary>
        [FieldAttribute(Name = "开始日期", Order = 4)]
        public DateTime StartDay { get; set; }

        /// <summary>
        /// 结束日期
        /// </summary>
        [FieldAttribute(Name = "开始日期", Order = 5)]
        public DateTime EndDay { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        [FieldAttribute(Name = "页码", Order = 6)]
        public int PageIndex { get; set; }

        /// <summary>
        /// 页数
        /// </summary>
        [FieldAttribute(Name = "页数", Order = 7)]
        public int PageSize { get; set; }

        /// <summary>
        /// 筛选条件
        /// </summary>
        [FieldAttribute(Name = "筛选条件", Order = 8)]
        public string SqlValue { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        [FieldAttribute(Name = "排序", Order = 9)]
        public string OrderValue { get; set; }
    }
}
