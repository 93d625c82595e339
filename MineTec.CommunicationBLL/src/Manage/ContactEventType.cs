#region

using System.ComponentModel;
#endregion

namespace MineTec.CommunicationBLL.Manage
{
    /// <summary>
    /// 关联事件类，添加，移除
    /// </summary>
    public enum ContactEventType
    {
        /// <summary>
        /// 默认值
        /// </summary>
        [Description("NULL")]
        None = 0,

        /// <summary>
        /// 新增
        /// </summary>
        [Description("AddNew")]
        NewAdd = 1,

        /// <summary>
        /// 删除
        /// </summary>
        [Description("Remove")]
        Remove = 2,

        /// <summary>
        /// 更新
        /// </summary>
        [Description("Update")]
        Update = 3,

        /// <summary>
        /// 转交
        /// </summary>
        [Description("Transfer")]
        Transfer = 4,
    }
}
