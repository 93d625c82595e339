/*
 * Holds a cached snapshot of one signed-in user: identity, online status, client application,
 * several timestamps, IP and Mac, accumulated online and offline durations, a status remark, the
 * last online-action log record and a user detail object. The constructor sets most fields to a
 * non-null default. SN, LastLogRecord and User are not set, so they start null, and LastTime
 * starts at DateTime.MinValue as the DateTime default. IsApp is the only derived member, and it
 * classifies the client from AppName alone.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 缓存用户信息
    /// </summary>
    public class CacheUserParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CacheUserParam()
        {
            this.TickTime = 0;
            this.UserID = string.Empty;
            this.UserName = string.Empty;
            this.UserOnlineStatus = UserOnlineStatusOption.Default;
            this.AppName = AppNameOption.Unknown;
            // ExpiresTime and AllotTime start at DateTime.MinValue, while OnlineTime takes the
            // local time at construction, so a fresh object reports the user online from the
            // moment it was built.
            this.ExpiresTime = DateTime.MinValue;
            this.OnlineTime = DateTime.Now;
            this.AllotTime = DateTime.MinValue;
            this.UserCode = string.Empty;
            this.IP = string.Empty;
            this.Mac = string.Empty;
            // Both duration totals are doubles starting at zero, and nothing in this class adds to
            // them or fixes their unit.
            this.OnlineTotalTime = 0;
            this.OutTotalTime = 0;
            this.StatusRemark = string.Empty;
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        [Field(Name = "时间戳", Order = 1)]
        public long TickTime { get; set; }
        /// <summary>
        /// SN
        /// </summary>
        [Field(Name = "SN", Order = 2)]
        public string SN { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        [Field(Name = "用户ID", Order = 3)]
        public string UserID { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        [Field(Name = "用户名称", Order = 4)]
        public string UserName { get; set; }
        /// <summary>
        /// 最后操作时间
        /// </summary>
        [Field(Name = "最后操作时间", Order = 5)]
        public DateTime LastTime { get; set; }
        /// <summary>
        /// 用户在线状态
        /// </summary>
        [Field(Name = "用户在线状态", Order = 6)]
        public UserOnlineStatusOption UserOnlineStatus { get; set; }
        /// <summary>
        /// 应用名称
        /// </summary>
        [Field(Name = "应用名称", Order = 7)]
        public AppNameOption AppName { get; set; }
        /// <summary>
        /// 释放时间
        /// </summary>
        [Field(Name = "释放时间", Order = 8)]
        public DateTime ExpiresTime { get; set; }
        /// <summary>
        /// 上线时间
        /// </summary>
        [Field(Name = "上线时间", Order = 9)]
        public DateTime OnlineTime { get; set; }
        /// <summary>
        /// 最后分配时间
        /// </summary>
        [Field(Name = "分配时间", Order = 10)]
        public DateTime AllotTime { get; set; }
        /// <summary>
        /// 用户账号
        /// </summary>
        [Field(Name = "用户账号", Order = 11)]
        public string UserCode { get; set; }
        /// <summary>
        /// 用户IP
        /// </summary>
        [Field(Name = "IP地址", Order = 12)]
        public string IP { get; set; }
        /// <summary>
        /// 用户mac地址
        /// </summary>
        [Field(Name = "Mac", Order = 13)]
        public string Mac { get; set; }
        /// <summary>
        /// 在线时间
        /// </summary>
        [Field(Name = "在线时长", Order = 14)]
        public double OnlineTotalTime { get; set; }
        /// <summary>
        /// 掉线时间
        /// </summary>
        [Field(Name = "离线时长", Order = 15)]
        public double OutTotalTime { get; set; }
        /// <summary>
        /// 状态备注
        /// </summary>
        [Field(Name = "状态说明", Order = 16)]
        public string StatusRemark { get; set; }
        /// <summary>
        /// 状态备注
        /// </summary>
        [Field(Name = "状态说明", Order = 17)]
        public UserOnlineActionRecord LastLogRecord { get; set; }
        /// <summary>
        /// 用户详细信息
        /// </summary>
        public UserInFo User { get; set; }
        /// <summary>
        /// 是否为移动端
        /// </summary>
        public bool IsApp
        {
            get
            {
                bool result = false;
                try
                {
                    // Only Desktop, IOS and Android set result to true, so Desktop counts together
                    // with the two mobile values. Every other AppName, including the constructor's
                    // Unknown, falls through the switch and leaves result false.
                    switch (this.AppName)
                    {
                        case AppNameOption.Desktop:
                        case AppNameOption.IOS:
                        case AppNameOption.Android:
                            result = true;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is passed to MyException.Record and swallowed, so the getter
                    // returns false instead of throwing.
                    MyException.Record(ex);
                }
                return result;
            }
        }
    }
}
