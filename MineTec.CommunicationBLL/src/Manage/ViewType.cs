namespace MineTec.CommunicationBLL.Manage
{
    /// <summary>
    /// 显示类型
    /// </summary>
    public enum ViewType
    {
        /// <summary>
        /// 任务面板显示
        /// </summary>
        TaskView
    }
}
