namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 对象状态类型
    /// </summary>
    public enum ObjectStatusOption
    {
        /// <summary>
        /// 错误
        /// </summary>
        Error = -1,

        /// <summary>
        /// 默认(待用)
        /// </summary>
        Default = 0,

        /// <summary>
        /// 初始化
        /// </summary>
        Initial = 1,

        /// <summary>
        /// 创建
        /// </summary>
        Create = 2,

        /// <summary>
        /// 修改
        /// </summary>
        Update = 3
    }
}
