/*
 * Holds one daily summary of a payment account, keyed by the int Day, with balance, surplus,
 * income and expenditure totals as doubles and a start and end time. Unlike the bill and red
 * packet tables it derives from no base class and carries no DbTableSet attribute. The constructor
 * zeroes every number and sets both times to now.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.TenPayModel
{
    /// <summary>
    /// 微信支付账户日记表
    /// </summary>
    public class TenPayBillMonthInFo
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public TenPayBillMonthInFo()
        { 
            // Day 0 is the unset key; a caller must assign a real day before one summary can be
            // told apart from another.
            Day = 0;
            Balance = 0;
            Surplus = 0;
            TotalIncome = 0;
            TotalExpenditure = 0;
            // StartTime and EndTime both come from the local clock at construction, so a fresh
            // summary covers a span of almost zero length until set.
            StartTime = DateTime.Now;
            EndTime = DateTime.Now; 
        }

        /// <summary>
        /// 日期
        /// </summary> 
        [Field(Name = "日期", Order = 1)]
        [PrimaryKey]
        public int Day { get; set; }
        /// <summary>
        /// 余额
        /// </summary>
        [Field(Name = "余额", Order = 2)]
        public double Balance { get; set; }
        /// <summary>
        /// 结余
        /// </summary>
        [Field(Name = "结余", Order = 3)]
        public double Surplus { get; set; }
        /// <summary>
        /// 总收入
        /// </summary>
        [Field(Name = "总支出", Order = 4)]
        public double TotalIncome { get; set; }
        /// <summary>
        /// 总支出
        /// </summary>
        [Field(Name = "总支出", Order = 5)]
        public double TotalExpenditure { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        [Field(Name = "开始时间", Order = 6)]
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        [Field(Name = "结束时间", Order = 7)]
        public DateTime EndTime { get; set; }
    }
}
