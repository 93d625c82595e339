namespace WeldeRio.Utility.Model
{
    /// <summary>
    /// 连接类型
    /// </summary>
    public enum ServiceKindOpation
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,

        /// <summary>
        /// Api
        /// </summary>
        API = 1,

        /// <summary>
        /// Web
        /// </summary>
        Web = 2,

        /// <summary>
        /// Blend
        /// </summary>
        Blend = 3
    }
}
