namespace MineTec.CommunicationBLL.Model
{
    /// <summary>
    /// 访客连接状态
    /// </summary>
    public enum VisitorType
    {
        /// <summary>
        /// 无
        /// </summary>
        None,

        /// <summary>
        /// 访问,ajax心跳，该状态用于咨询计数
        /// </summary>
        Visit,

        /// <summary>
        /// 发起会话
        /// </summary>
        Invent,

        /// <summary>
        /// 回访
        /// </summary>
        Back,

        /// <summary>
        /// 首访
        /// </summary>
        First,

        /// <summary>
        /// 重复咨询
        /// </summary>
        Replace,

        /// <summary>
        /// 留言
        /// </summary>
        LeaveMessage,

        /// <summary>
        /// 未开始聊天就关闭
        /// </summary>
        Miss,

        /// <summary>
        /// 被级联删除-无效访客
        /// </summary>
        Invalid,

        /// <summary>
        /// 有效访客
        /// </summary>
        Valid,

        /// <summary>
        /// 未应答
        /// </summary>
        NoRespond,

        /// <summary>
        /// 未接触
        /// </summary>
        NoContact,

        /// <summary>
        /// 只访问过网站
        /// </summary>
        OnlyVisit
    }
}
