/*
 * Describes one row of a payment bill table: a TableTemplate subclass marked DbTableSet(1), keyed
 * by the string ID, with Money and Surplus as doubles and TenPayType as a TenPayBillTypeOption.
 * The constructor fills every property except Day, so a new bill is a Pay entry with zero amounts,
 * empty strings and the current local time.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.TenPayModel
{
    /// <summary>
    /// 微信支付单据表
    ///</summary>
    [DbTableSet(1)]
    public class TenPayBillDetailInFo:TableTemplate
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public TenPayBillDetailInFo()
        { 
            // Day is not assigned here and keeps the int default 0.
            ID = string.Empty;
            Remark= string.Empty;
            // Money and Surplus are double, so sums of many amounts can carry binary rounding
            // error; for example 0.1 + 0.2 gives 0.30000000000000004.
            Money = 0; 
            Surplus = 0;
            // New bills default to Pay; a caller recording another kind has to set TenPayType
            // explicitly.
            TenPayType = TenPayBillTypeOption.Pay;
            RelationID = string.Empty;
            CreateUserID = string.Empty;
            CreateUserName = string.Empty;
            // CreateTime is the local clock at construction, not the moment the bill is stored.
            CreateTime = DateTime.Now;
        }
        /// <summary>
        /// 订单编号
        /// </summary> 
        [Field(Name = "订单编号", Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        [Field(Name = "日期", Order = 2)]
        public int Day { get; set; }
        /// <summary>
        /// 订单备注
        /// </summary>
        [Field(Name = "订单备注", Order = 3)]
        public string Remark { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        [Field(Name = "金额", Order = 4)]
        public double Money { get; set; }
        /// <summary>
        /// 结余
        /// </summary>
        [Field(Name = "结余", Order = 5)]
        public double Surplus { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        [Field(Name = "支付方式", Order = 6)]
        public TenPayBillTypeOption TenPayType { get; set; }
        /// <summary>
        /// 关联ID
        /// </summary>
        [Field(Name = "关联ID", Order = 7)]
        public string RelationID { get; set; }
        /// <summary>
        /// 订单人
        /// </summary>
        [Field(Name = "订单人ID", Order = 8)]
        public string CreateUserID { get; set; }
        /// <summary>
        /// 订单人名称
        /// </summary>
        [Field(Name = "订单人", Order = 9)]
        public string CreateUserName { get; set; }
        /// <summary>
        /// 订单时间
        /// </summary>
        [Field(Name = "订单时间", Order = 10)]
        public DateTime CreateTime { get; set; }
    }
}
