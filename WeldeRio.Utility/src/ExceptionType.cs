namespace WeldeRio.Utility
{
    /// <summary>
    /// 异常类型
    /// </summary>
    public enum ExceptionType
    {
        /// <summary>
        /// 调试异常
        /// </summary>
        Debug = 0,

        /// <summary>
        /// 一般异常
        /// </summary>
        Ordinary = 1,

        /// <summary>
        /// 严重异常
        /// </summary>
        Medium = 2,

        /// <summary>
        /// 致命异常
        /// </summary>
        Advanced = 3,

        /// <summary>
        /// 数据异常
        /// </summary>
        Data = 4,

        /// <summary>
        /// SQL异常
        /// </summary>
        SQL = 5,

        /// <summary>
        /// 请求访问异常
        /// </summary>
        Http = 6,

        /// <summary>
        /// 代码逻辑问题
        /// </summary>
        Logic = 7,

        /// <summary>
        /// 文件读取异常
        /// </summary>
        File = 8,

        /// <summary>
        /// 格式转换异常
        /// </summary>
        Convert = 9
    }
}
