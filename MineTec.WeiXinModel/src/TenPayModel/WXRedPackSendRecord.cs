/*
 * Describes one row of a red packet send log: a TableTemplate subclass marked DbTableSet(1) and
 * keyed by the string ID. It links a red packet ID, the merchant and WeChat bill numbers, a
 * relation ID and send type, and the receiver's OpenID. It also holds the amount, status, result
 * message, send count, receive time and a text list of receivers. The constructor gives a new
 * record the Sending status with one send, zero money, the Manual type, and the current time for
 * both the send and receive times.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.TenPayModel
{
    /// <summary>
    /// 红包发送记录表
    /// </summary>
    [DbTableSet(1)]
    public class WXRedPackSendRecord : TableTemplate
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public WXRedPackSendRecord()
        {
            ID = string.Empty;
            RedPackID = string.Empty;
            MCHBillID = string.Empty;
            WeiXinBillID = string.Empty;
            RelationID = string.Empty;
            SendType = WXRedPackSendTypeOption.Manual;
            OpenID = string.Empty;
            // Money is an int, narrower than the long totals kept in WXRedPackInFo.
            Money = 0;
            Remark = string.Empty;
            // Status starts at Sending, so a record stored before any outcome is known shows as in
            // progress until a result is written over it.
            Status = WXRedPackSendStatusOption.Sending;
            ResultMsg = string.Empty;
            CreateTime = DateTime.Now;
            // SendCount starts at 1, not 0.
            SendCount = 1;
            // ReceiveTime starts at now rather than at a receive event, so on a fresh record it
            // equals the creation time to within a few clock ticks.
            ReceiveTime = DateTime.Now;
            // ReceiveGuestList is a single string rather than a collection, and it starts empty.
            ReceiveGuestList = string.Empty;
        }

        /// <summary>
        /// ID
        /// </summary>
        [Field(Name = "ID ", Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }
        /// <summary>
        /// 红包ID
        /// </summary>
        [Field(Name = "红包ID", Order = 2)]
        public string RedPackID { get; set; }
        /// <summary>
        /// 商户订单号
        /// </summary>
        [Field(Name = "商户订单号", Order = 3)]
        public string MCHBillID { get; set; }
        /// <summary>
        /// 微信订单号
        /// </summary>
        [Field(Name = "微信订单号", Order = 4)]
        public string WeiXinBillID { get; set; }
        /// <summary>
        /// 关联ID
        /// </summary>
        [Field(Name = "关联ID", Order = 5)]
        public string RelationID { get; set; }
        /// <summary>
        /// 红包发送类型
        /// </summary>
        [Field(Name = "红包发送类型", Order = 6)]
        public WXRedPackSendTypeOption SendType { get; set; }
        /// <summary>
        /// 微信用户OpenID
        /// </summary>
        [Field(Name = "粉丝ID", Order = 7)]
        public string OpenID { get; set; }
        /// <summary>
        /// 红包金额
        /// </summary>
        [Field(Name = "金额", Order = 8)]
        public int Money { get; set; }
        /// <summary>
        /// 发送备注
        /// </summary>
        [Field(Name = "备注", Order = 9)]
        public string Remark { get; set; }
        /// <summary>
        /// 发送结果
        /// </summary>
        [Field(Name = "结果", Order = 10)]
        public WXRedPackSendStatusOption Status { get; set; }
        /// <summary>
        /// 发送失败的原因
        /// </summary>
        [Field(Name = "结果消息", Order = 11)]
        public string ResultMsg { get; set; }
        /// <summary>
        /// 发送时间
        /// </summary>
        [Field(Name = "发送时间", Order = 12)]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 发送次数
        /// </summary>
        [Field(Name = "发送数量", Order = 13)]
        public int SendCount { get; set; }
        /// <summary>
        /// 领取时间
        /// </summary>
        [Field(Name = "领取时间", Order = 14)]
        public DateTime ReceiveTime { get; set; }
        /// <summary>
        /// 领取人列表
        /// </summary>
        [Field(Name = "领取人", Order = 15)]
        public string ReceiveGuestList { get; set; }
    }
}
