using System;

namespace WeldeRio.Utility.Util
{
    sealed class CacheSecurityCodeParam
    {
        /// <summary>
        /// Key值
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 验证码
        /// </summary>
        public string SecurityCode { get; set; }
        /// <summary>
        /// 过期时间
        /// </summary>
        public DateTime ExpriesTime { get; set; }
    }
}
