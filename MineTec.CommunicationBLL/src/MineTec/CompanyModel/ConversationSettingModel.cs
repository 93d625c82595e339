/*
 * Holds three minute thresholds for conversations: when a visitor counts as away, when an agent
 * counts as away, and when a visitor's conversation counts as history. Each threshold carries a
 * Field attribute with a Name and an Order.
 */
using WeldeRio.Utility;

namespace MineTec.CompanyModel
{
    public class ConversationSettingModel
    {
        /// <summary>
        /// 客户视为离线的时间
        /// </summary>
        [Field(Name = "访客视为已离开的时间(分钟)", Order = 1)]
        public int ClientAwayMinute { get; set; }

        /// <summary>
        /// 客服视为已离线的时间
        /// </summary>
        [Field(Name = "客服视为已离开的时间(分钟)", Order = 2)]
        public int UserAwayMinute { get; set; }

        /// <summary>
        /// 客户视为历史纪录的时间
        /// </summary>
        [Field(Name = "访客视为历史纪录的时间(分钟)", Order = 3)]
        public int ClientHistoryMinute { get; set; }
    }
}
