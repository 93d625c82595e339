namespace WeldeRio.Utility.Model
{
    /// <summary>
    /// 客户端类型枚举
    /// </summary>
    public enum ClientAppTypeOption
    {
        /// <summary>
        /// 未知的客户端类型
        /// </summary>
        Unkown = 0,
        /// <summary>
        /// PC客户端类型
        /// </summary>
        PC = 1,

        /// <summary>
        /// 手机客户端类型
        /// </summary>
        Mobile = 2,

        /// <summary>
        /// 平板客户端类型
        /// </summary>
        Pad = 3,

        /// <summary>
        /// 网页客户端类型
        /// </summary>
        Web = 4
    }
}
