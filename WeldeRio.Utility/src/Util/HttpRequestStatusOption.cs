using System.Web;

namespace WeldeRio.Utility.Util
{
    /// <summary>
    /// 请求状态
    /// </summary>
    public enum HttpRequestStatusOption
    {
        /// <summary>
        /// 默认（无请求）
        /// </summary>
        Default = 0,

        /// <summary>
        /// 访问中
        /// </summary>
        Run = 1,

        /// <summary>
        /// 访问停止
        /// </summary>
        Stop = 2,

        /// <summary>
        /// 访问完成
        /// </summary>
        Ok = 3
    }
}
