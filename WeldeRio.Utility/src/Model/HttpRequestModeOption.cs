namespace WeldeRio.Utility.Model
{
    /// <summary>
    /// 请求方式
    /// </summary>
    public enum HttpRequestModeOption
    {
        /// <summary>
        /// Get请求
        /// </summary>
        Get = 0,

        /// <summary>
        /// Post请求
        /// </summary>
        Post = 1,

        /// <summary>
        /// 文件下载
        /// </summary>
        Download = 2
    }
}
