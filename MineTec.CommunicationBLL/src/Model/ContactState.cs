#region


#endregion

namespace MineTec.CommunicationBLL.Model
{
    /// <summary>
    /// 会话状态
    /// 以前的版本里的会话状态枚举类型
    /// </summary>
    public enum ContactState
    {
        /// <summary>
        /// 他人在线（Online，Doing，Past）
        /// </summary>
        OtherOnline = 0,

        /// <summary>
        /// 在线
        /// </summary>
        Online = 1,

        /// <summary>
        /// 等待
        /// </summary>
        Waiting = 2,

        /// <summary>
        /// 进行中
        /// </summary>
        Doing = 3,

        /// <summary>
        /// 过去
        /// </summary>
        Past = 4,

        /// <summary>
        /// 他人
        /// </summary>
        Others = 5,

        /// <summary>
        /// 他人已过去
        /// </summary>
        OthersPast = 6,

        /// <summary>
        /// 他人历史记录
        /// </summary>
        OthersHistory = 7,

        /// <summary>
        /// 转交
        /// </summary>
        Transfer = 8,

        /// <summary>
        /// 历史记录
        /// </summary>
        History = 9
    }
}
