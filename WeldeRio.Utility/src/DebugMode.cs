namespace WeldeRio.Utility
{
    public enum DebugMode
    {
        /// <summary>
        /// 开始
        /// </summary>
        Start = 0,
        /// <summary>
        /// 处理中
        /// </summary>
        Handler = 1,
        /// <summary>
        /// 结束
        /// </summary>
        End = 2
    }
}
