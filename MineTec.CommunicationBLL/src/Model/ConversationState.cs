#region

using System.ComponentModel;

#endregion

namespace MineTec.CommunicationBLL.Model
{
    /// <summary>
    /// 与客户沟通状态
    /// </summary>
    public enum ConversationState
    {
        /// <summary>
        /// 历史记录
        /// </summary>
        [Description("历史记录")] History = 0,

        /// <summary>
        /// 进行中
        /// </summary>
        [Description("进行中")] Doing = 0x00000001,

        /// <summary>
        /// 等待中
        /// </summary>
        [Description("等待中")] Waitting = 0x00000002,

        /// <summary>
        /// 在线
        /// </summary>
        [Description("在线")] Online = 0x00000004,

        /// <summary>
        /// 转交
        /// </summary>
        [Description("转交")] Transfer = 0x00000008,

        /// <summary>
        /// 他人
        /// </summary>
        [Description("他人")] Others = 0x00000010,

        /// <summary>
        /// 什么也不是
        /// </summary>
        [Description("无")] None = 0x00000020
    }
}
