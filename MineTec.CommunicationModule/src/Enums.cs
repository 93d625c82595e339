namespace MineTec.CommunicationModule
{
    /// <summary>
    /// 通知的类型
    /// </summary>
    public enum NotifyType 
    {
        /// <summary>
        /// 空
        /// </summary>
        None,

        /// <summary>
        /// 有新的客户请求授理
        /// </summary>
        NewToWaiting ,

        /// <summary>
        /// 自已有新的未读客户
        /// </summary>
        NewToDoing ,

        /// <summary>
        /// 有新的客户请求授权转接或转给自己
        /// </summary>
        Transfer ,

        /// <summary>
        /// 有新的客户留言
        /// </summary>
        NewMsg,

        /// <summary>
        /// 系统通知
        /// </summary>
        SystemMsg,
    }

    /// <summary>
    /// 跟客户会话的下拉选项的类型
    /// </summary>
    public enum ConversationOptionType
    {
        /// <summary>
        /// 无
        /// </summary>
        None,

        /// <summary>
        /// 关闭连接
        /// </summary>
        Close,

        /// <summary>
        /// 返回
        /// </summary>
        SendBack,

        /// <summary>
        /// 转接
        /// </summary>
        Transfer,

        /// <summary>
        /// 预约_已流失
        /// </summary>
        OrderInvent,

        /// <summary>
        /// 协同对话
        /// </summary>
        TeamWork,

        /// <summary>
        /// 打断协同对话
        /// </summary>
        BreakTeamWork,

        /// <summary>
        /// 退出协同对话
        /// </summary>
        QuitTeamWork
    }

    /// <summary>
    /// 对语音的操作类型
    /// </summary>
    public enum VoiceAction 
    {
        /// <summary>
        /// 播放
        /// </summary>
        Play,
        /// <summary>
        /// 停止
        /// </summary>
        Stop,
        /// <summary>
        /// 下载
        /// </summary>
        Download,
        /// <summary>
        /// 删除
        /// </summary>
        Delete,
        /// <summary>
        /// 编辑
        /// </summary>
        Edit,
        /// <summary>
        /// 播放视频
        /// </summary>
        PlayVideo
    }

    /// <summary>
    /// 监控的视图类型
    /// </summary>
    public enum MonitorViewType 
    {
        /// <summary>
        /// 所有
        /// </summary>
        All,

        /// <summary>
        /// 只有联系人
        /// </summary>
        OnlyContact,

        /// <summary>
        /// 只有用户
        /// </summary>
        OnlyUser
    }

    /// <summary>
    /// 同事的在线状态（ContactGroupInfo.GroupState 的取值）
    /// </summary>
    public enum UserState
    {
        /// <summary>
        /// 在线
        /// </summary>
        Online = 0,

        /// <summary>
        /// 离开
        /// </summary>
        Away = 1,

        /// <summary>
        /// 忙碌
        /// </summary>
        Busy = 2,

        /// <summary>
        /// 离线
        /// </summary>
        Offline = 3
    }
}
