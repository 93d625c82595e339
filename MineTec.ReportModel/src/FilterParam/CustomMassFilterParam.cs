/*
 * Holds the conditions for a custom mass send: guest type, account ID, sex, address, tag ID, a
 * time window and a time option. Each property carries a FieldAttribute with a display name and an
 * order number. The constructor gives every string property an empty value instead of null.
 */
using System;
using WeldeRio.Utility;

namespace MineTec.ReportModel.FilterParam
{
    /// <summary>
    /// 自定义群发条件
    /// </summary>
    public class CustomMassFilterParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CustomMassFilterParam()
        {
            // GuestType starts at 0. FilterTime is not assigned here, so it starts at its enum
            // default, FilterTimeOption.All (0).
            GuestType = 0;
            AppID = string.Empty;
            Sex = string.Empty;
            Address = string.Empty;
            TagID = string.Empty;
            // Both bounds start at DateTime.MinValue, the smallest DateTime, so an unset bound can
            // be told apart from any real time a caller supplies.
            StartTime = DateTime.MinValue;
            EndTime = DateTime.MinValue;
        }

        /// <summary>
        /// 访客类型
        /// </summary>
        [FieldAttribute(Name = "访客类型", Order = 1)]
        public int GuestType { get; set; }

        /// <summary>
        /// 公众号ID
        /// </summary>
        [FieldAttribute(Name = "AppID", Order = 2)]
        public string AppID { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [FieldAttribute(Name = "性别", Order = 3)]
        public string Sex { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        [FieldAttribute(Name = "地址", Order = 4)]
        public string Address { get; set; }

        /// <summary>
        /// 标签ID
        /// </summary>
        [FieldAttribute(Name = "标签ID", Order = 5)]
        public string TagID { get; set; }

        /// <summary>
        /// 从时间
        /// </summary>
        [FieldAttribute(Name = "从时间", Order = 6)]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 到时间
        /// </summary>
        [FieldAttribute(Name = "到时间", Order = 7)]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 时间筛选选项
        /// </summary>
        [FieldAttribute(Name = "时间筛选条件", Order = 8)]
        public FilterTimeOption FilterTime { get; set; }
    }
}
