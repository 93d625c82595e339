/*
 * Carries the inputs of one login request: company code, account, password, client application, IP
 * and Mac address, the online status to enter, a security code and a client name. Every field
 * starts as an empty string or a default enum value, so none is null on a fresh object. Nothing in
 * this class validates the values, so the code that handles the login must check them.
 */
using WeldeRio.Utility;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 登录参数
    /// </summary>
    public class UserLoginParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public UserLoginParam()
        {
            this.CompanyCode = string.Empty;
            this.UserCode = string.Empty;
            this.Password = string.Empty;
            // AppName starts as Unknown. CacheUserParam.IsApp returns false for that value, since
            // it counts only Desktop, IOS and Android.
            this.AppName = AppNameOption.Unknown;
            this.IP = string.Empty;
            this.Mac = string.Empty;
            // UserOnlineStatus starts at Default, the same start value that CacheUserParam and
            // SessionAllotUser use.
            this.UserOnlineStatus = UserOnlineStatusOption.Default;
            this.SecurityCode = string.Empty;
            this.ClientName = string.Empty;
        }
        /// <summary>
        /// 公司编码
        /// </summary>
        [Field(Name = "公司编码", Order = 1)]
        public string CompanyCode { get; set; }
        /// <summary>
        /// 用户账号
        /// </summary>
        [Field(Name = "用户账号", Order = 2)]
        public string UserCode { get; set; }
        /// <summary>
        /// 用户密码
        /// </summary>
        [Field(Name = "用户密码", Order = 3)]
        public string Password { get; set; }
        /// <summary>
        /// 应用
        /// </summary>
        [Field(Name = "应用名称", Order = 4)]
        public AppNameOption AppName { get; set; }
        /// <summary>
        /// 登录IP
        /// </summary>
        [Field(Name = "IP", Order = 5)]
        public string IP { get; set; }
        /// <summary>
        /// 登录Mac地址
        /// </summary>
        [Field(Name = " Mac地址", Order = 6)]
        public string Mac { get; set; }
        /// <summary>
        /// 登录状态
        /// </summary>
        [Field(Name = "用户在线状态", Order = 7)]
        public UserOnlineStatusOption UserOnlineStatus { get; set; }
        /// <summary>
        /// 安全码
        /// </summary>
        [Field(Name = "SecurityCode", Order = 8)]
        public string SecurityCode { get; set; }
        /// <summary>
        /// 客户端名称
        /// </summary>
        [Field(Name = "客户端名称", Order = 9)]
        public string ClientName { get; set; }
    }
}
