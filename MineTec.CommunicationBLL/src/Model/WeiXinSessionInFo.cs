/*
 * Extends HistorySessionBaseModel with string fields for a session's message types, subscribe
 * status, subscribe key and agent display name, numbered 25 to 28 after the base fields.
 */
using MineTec.CompanyModel.SessionModel;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.CommunicationBLL.Model
{
    /// <summary>
    /// The DbTableSet attribute comes from the utility library's database namespace and is applied
    /// to this model.
    /// </summary>
    [DbTableSet(1)]
    public class WeiXinSessionInFo : HistorySessionBaseModel
    {
        /// <summary>
        /// MessageTypes, SubscribeStatus and SubscribeKey start as empty strings, so a new instance
        /// never holds null in them; UserName is left unset.
        /// </summary>
        public WeiXinSessionInFo()
        {
            MessageTypes = string.Empty;
            SubscribeStatus = string.Empty;
            SubscribeKey = string.Empty;
        }
        /// <summary>
        /// 该值描述了当前的请求所具有的所有消息类型
        /// 每种类型之间使用|进行分隔
        /// </summary>
        [FieldAttribute(Order = 25, Name = "消息格式集合")]
        public string MessageTypes { get; set; }
        /// <summary>
        /// 当前的消息中是否含有关注的消息
        /// </summary>
        [FieldAttribute(Order = 26, Name = "关注状态")]
        public string SubscribeStatus { get; set; }
        /// <summary>
        /// 该值标识当前关注消息的Key信息
        /// </summary>
        [FieldAttribute(Order = 27, Name = "关注Key")]
        public string SubscribeKey { get; set; }
        /// <summary>
        /// 显示的客服名字
        /// </summary>
        [FieldAttribute(Order = 28, Name = "客服名称")]
        public string UserName { get; set; }
    }
}
