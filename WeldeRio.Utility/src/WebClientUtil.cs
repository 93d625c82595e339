/*
 * WebClient subclass that applies one millisecond limit to both the wait for a response and the
 * read/write phase of each request it creates.
 */
using System;
using System.Net;

namespace WeldeRio.Utility
{
    /// <summary>
    /// 拓展请求超时处理类
    /// </summary>
    public class WebClientUtil : WebClient
    {
        /// <summary>
        /// 请求最长超时时间
        /// </summary>
        public int Timeout { get; set; }

        /// <summary>
        /// 构造实例
        /// </summary>
        /// <param name="timeout">设置请求上限(单位:毫秒)</param>
        public WebClientUtil(int timeout)
        {
            Timeout = timeout;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            // The cast needs an HTTP or HTTPS address; other schemes throw here.
            HttpWebRequest objWebRequest = (HttpWebRequest)base.GetWebRequest(address);
            objWebRequest.Timeout = Timeout;
            objWebRequest.ReadWriteTimeout = Timeout;
            return objWebRequest;
        }
    }
}
