namespace WeldeRio.Utility
{
    /// <summary>
    /// Http请求的返回状态码
    /// </summary>
    public enum HttpRequestCodeReferOption
    {
        /// <summary>
        /// (默认)初始状态
        /// </summary>
        Default = 0,

        /// <summary>
        /// 正常访问，代码[1]
        /// </summary>
        Ok = 1,

        /// <summary>
        /// 网络连接失败，代码[-1]
        /// </summary>
        NoLink = -1,

        /// <summary>
        /// 请求参数错误，代码[-2]
        /// </summary>
        ParamError = -2,

        /// <summary>
        /// 请求错误，代码[-3]
        /// </summary>
        RequestError = -3,

        /// <summary>
        /// 请求域错误，代码[-4]
        /// </summary>
        DomainError = -4,

        /// <summary>
        /// 无连接，代码[-5]
        /// </summary>
        NotLink = -5
    }
}
