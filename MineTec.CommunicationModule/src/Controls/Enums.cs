namespace MineTec.CommunicationModule.Controls
{
    /// <summary>
    /// 消息项的状态
    /// </summary>
    public enum MsgState
    {
        /// <summary>
        /// 无
        /// </summary>
        None,

        /// <summary>
        /// 正常
        /// </summary>
        Normal,

        /// <summary>
        /// 通知 还未读
        /// </summary>
        Notify
    }

    /// <summary>
    /// 任务按钮的动作
    /// </summary>
    public enum TaskAction
    {
        /// <summary>
        /// 执行
        /// </summary>
        Do,

        /// <summary>
        /// 删除
        /// </summary>
        Delete
    }
}
