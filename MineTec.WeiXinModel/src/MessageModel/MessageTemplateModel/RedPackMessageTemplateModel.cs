/*
 * Describes a red packet message: the packet id, a claim-record id, its type, title, remark and
 * amount. The strings start empty and the amount starts at zero.
 */
using WeldeRio.Utility;
using System.Xml.Serialization;
using MineTec.WeiXinModel.TenPayModel;
namespace MineTec.WeiXinModel.MessageModel.MessageTemplateModel
{
    /// <summary>
    /// 微信红包消息模板
    /// </summary>
    public class RedPackMessageTemplateModel
    {
        public RedPackMessageTemplateModel()
        {
            RedPackID = string.Empty;
            RedPackRecordID = string.Empty;
            // A new template starts as the Fixed red packet type until the caller sets another.
            RedPackType = WXRedPackTypeOption.Fixed;
            Title = string.Empty;
            Remark = string.Empty;
            // Money is an int that starts at 0. No unit, lower bound or upper bound is checked
            // here.
            Money = 0;
        }

        /// <summary>
        /// 红包ID
        /// </summary>
        [Field(Name = "红包ID", Order = 1)]
        public string RedPackID { get; set; }

        /// <summary>
        /// 红包领取记录ID
        /// </summary>
        [Field(Name = "红包领取记录ID", Order = 2)]
        public string RedPackRecordID { get; set; }

        /// <summary>
        /// 红包类型
        /// </summary>
        [Field(Name = "红包类型", Order = 3)]
        public WXRedPackTypeOption RedPackType { get; set; }

        /// <summary>
        /// 红包名称
        /// </summary>
        [Field(Name = "红包名称", Order = 4)]
        public string Title { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Field(Name = "备注", Order = 5)]
        public string Remark { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        [Field(Name = "金额", Order = 6)]
        public int Money { get; set; }
    }
}
