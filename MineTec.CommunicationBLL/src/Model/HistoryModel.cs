using System.ComponentModel;

namespace MineTec.CommunicationBLL.Model
{
    public class HistoryModel 
    {
        /// <summary>
        /// 编号
        /// </summary>
        [DisplayName("编号")]
        public string ID { get; set; }
        /// <summary>
        /// 醒目名称
        /// </summary>
        [DisplayName("编号")]
        public string Name { get; set; }
        /// <summary>
        /// 记录的发出者编号
        /// </summary>
        [DisplayName("编号")]
        public string FormID { get; set; }
        /// <summary>
        /// 记录的接收者编号
        /// </summary>
        [DisplayName("编号")]
        public string ToID { get; set; }
        /// <summary>
        /// 记录的消息
        /// </summary>
        [DisplayName("编号")]
        public string Message { get; set; }
        /// <summary>
        /// 联系人的显示名
        /// </summary>
        public string ContactName { get; set; }
    }
}
