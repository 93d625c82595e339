/*
 * Models the store-review notice event: after ReceiveMessageBase's constructor runs, Event is
 * preset to poi_check_notify and the merchant ID, store ID, result and message start as empty
 * strings.
 */
using System.Xml.Serialization;
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.MessageModel.ReceiveMessageModel
{
    #region 审核门店事件
    /// <summary>
    /// 审核门店事件
    /// </summary>
    public class ReceiveCheckShopEventMessage : ReceiveMessageBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiveCheckShopEventMessage()
            : base()
        {
            Event = EventTypeOption.poi_check_notify;
            Uniqid = string.Empty;
            Poild = string.Empty;
            // Result is plain text that its summary says carries succ or fail, so a test such as
            // Result == "succ" is false on a fresh object; Msg then holds either the notice text
            // or the rejection reason.
            Result = string.Empty;
            Msg = string.Empty;
        }

        /// <summary>
        /// 事件类型（poi_check_notify）
        /// </summary>
        [FieldAttribute(Name = "事件", Order = 4)]
        public EventTypeOption Event { get; set; }

        /// <summary>
        /// 商户ID
        /// </summary>
        [FieldAttribute(Name = "商户ID", Order = 5)]
        public string Uniqid { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        [FieldAttribute(Name = "门店ID", Order = 6)]
        public string Poild { get; set; }

        /// <summary>
        /// 结果（成功succ 或失败fail）
        /// </summary>
        [FieldAttribute(Name = "结果", Order = 7)]
        public string Result { get; set; }

        /// <summary>
        /// 成功的通知信息，或审核失败的驳回理由
        /// </summary>
        [FieldAttribute(Name = "消息", Order = 8)]
        public string Msg { get; set; }
    }
    #endregion
}
