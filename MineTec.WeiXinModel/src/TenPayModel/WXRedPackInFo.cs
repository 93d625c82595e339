/*
 * Describes one red packet activity row: a TableTemplate subclass marked DbTableSet(1) and keyed
 * by the string ID. It holds the packet type, the balance, running totals of money and count sent,
 * per-packet lower and upper amounts, status, the active time span, the last send time and a
 * relation ID with its type. Money values are integers, with Balance and SendTotalMoney as long
 * and MinMoney and MaxMoney as int. The constructor gives a Fixed, Manual activity with zero
 * balance and totals, bounds of 100 to 20000, and every time set to now.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.TenPayModel
{
    /// <summary>
    /// 红包信息表
    /// </summary>
    [DbTableSet(1)]
    public class WXRedPackInFo : TableTemplate
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public WXRedPackInFo()
        {
            ID = string.Empty;
            Title = string.Empty;
            Wishing = string.Empty;
            Remark = string.Empty;
            // RedPackType starts as Fixed and stays that way unless a caller changes it.
            RedPackType = WXRedPackTypeOption.Fixed;
            // Balance and SendTotalMoney are long, wider than the int per-packet fields, so
            // running totals have room beyond int.MaxValue (2,147,483,647).
            Balance = 0;
            SendTotalMoney = 0;
            SendTotalCount = 0;
            // The defaults 100 and 20000 keep MinMoney below MaxMoney; nothing here checks that
            // order, so a caller changing one bound must keep it.
            MinMoney = 100;
            MaxMoney = 20000;
            // Status starts at the member spelled Defalut.
            Status = WXRedPackStatusOption.Defalut;
            // StartTime and EndTime both start at now, so a fresh activity has a window of almost
            // zero length until both are set.
            StartTime = DateTime.Now;
            EndTime = DateTime.Now;
            LastSendTime = DateTime.Now;
            RelationID = string.Empty;
            // RelationType starts at Manual, the same default that SendType gets in
            // WXRedPackSendRecord.
            RelationType = WXRedPackSendTypeOption.Manual;
            CreateUserID = string.Empty;
            CreateTime = DateTime.Now; 
        }

        /// <summary>
        /// ID
        /// </summary>
        [Field(Name = "ID", Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        [Field(Name = "活动标题", Order = 2)]
        public string Title { get; set; }
        /// <summary>
        /// 祝福语
        /// </summary>
        [Field(Name = "祝福语", Order = 3)]
        public string Wishing { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [Field(Name = "备注", Order = 4)]
        public string Remark { get; set; }
        /// <summary>
        /// 红包类型
        /// </summary>
        [Field(Name = "红包类型", Order = 5)]
        public WXRedPackTypeOption RedPackType { get; set; }
        /// <summary>
        /// 余额
        /// </summary>
        [Field(Name = "余额", Order = 6)]
        public long Balance { get; set; }
        /// <summary>
        /// 已发金额
        /// </summary>
        [Field(Name = "累计金额", Order = 7)]
        public long SendTotalMoney { get; set; }
        /// <summary>
        /// 已发数量
        /// </summary>
        [Field(Name = "累计数量", Order = 8)]
        public int SendTotalCount { get; set; }
        /// <summary>
        /// 最小金额
        /// </summary>
        [Field(Name = "最小金额", Order = 9)]
        public int MinMoney { get; set; }
        /// <summary>
        /// 最大金额
        /// </summary>
        [Field(Name = "最大金额", Order = 10)]
        public int MaxMoney { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [Field(Name = "状态", Order = 11)]
        public WXRedPackStatusOption Status { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        [Field(Name = "开始时间", Order = 12)]
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        [Field(Name = "结束时间", Order = 13)]
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 最后发送时间
        /// </summary>
        [Field(Name = "最后发送时间", Order = 14)]
        public DateTime LastSendTime { get; set; }
        /// <summary>
        /// 关联ID
        /// </summary>
        [Field(Name = "关联ID", Order = 15)]
        public string RelationID { get; set; }
        /// <summary>
        /// 关联类型
        /// </summary>
        [Field(Name = "红包发送类型", Order = 16)]
        public WXRedPackSendTypeOption RelationType { get; set; }
        /// <summary>
        /// 建立人ID
        /// </summary>
        [Field(Name = "建立人ID", Order = 17)]
        public string CreateUserID { get; set; }
        /// <summary>
        /// 建立时间
        /// </summary>
        [Field(Name = "建立时间", Order = 18)]
        public DateTime CreateTime { get; set; }
    }
}
