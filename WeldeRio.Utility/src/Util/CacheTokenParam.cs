/*
 * Holds one cached access-token record: a key, an application ID, the token text, the time it was
 * created and whether it is a one-off temporary token. Each property carries a Field attribute
 * giving a name and an order from 1 to 5.
 */
using System;

namespace WeldeRio.Utility.Util
{
	/// <summary>
    /// 缓存Token参数用实体
    /// </summary>
    sealed class CacheTokenParam
    {
        /// <summary>
        /// Strings start empty, AccessTime starts at DateTime.MinValue and TempToken starts false,
        /// so a new record holds no token.
        /// </summary>
        public CacheTokenParam()
        {
            Key = string.Empty;
            AccessToken = string.Empty;
            AccessTime = DateTime.MinValue;
            TempToken = false;
            AppID = string.Empty;
            TempToken = false;
        }
        /// <summary>
        /// 唯一主键
        /// </summary>
        [Field(Name = "Key", Order = 1)]
        public string Key { get; set; }
        /// <summary>
        /// AppID
        /// </summary>
        [Field(Name = "AppID", Order = 2)]
        public string AppID { get; set; }
        /// <summary>
        /// AccessToken
        /// </summary>
        [Field(Name = "AccessToken", Order = 3)]
        public string AccessToken { get; set; }
        /// <summary>
        /// AccessToken生成时间
        /// </summary>
        [Field(Name = "AccessTime", Order = 4)]
        public DateTime AccessTime { get; set; }
        /// <summary>
        /// 是否临时Token，如是临时Token是一次性的
        /// </summary>
        [Field(Name = "临时令牌", Order = 5)]
        public bool TempToken { get; set; }
    }
}
