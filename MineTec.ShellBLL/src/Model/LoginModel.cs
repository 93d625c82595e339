/*
 * Holds the values for a login: the company and seat IDs, password, server addresses, online
 * status, the save-password and auto-sign-in choices, and the URLs and name shown for the user.
 * Each property carries a FieldAttribute with a display name and an Order, and the Order numbers
 * jump from 5 to 9.
 */
using MineTec.CompanyModel;
using WeldeRio.Utility;

namespace MineTec.ShellBLL.Model
{
    /// <summary>
    /// 登录信息
    /// </summary>
    public class LoginModel
    {
        /// <summary>
        /// 登录企业
        /// </summary>
        [FieldAttribute(Name = "企业ID", Order = 1)]
        public string CompanyID { get; set; }

        /// <summary>
        /// 客服坐席工号
        /// </summary>
        [FieldAttribute(Name = "客服坐席ID", Order = 2)]
        public string UserID { get; set; }

        /// <summary>
        /// 登录密码
        /// </summary>
        [FieldAttribute(Name = "登录密码", Order = 3)]
        public string Password { get; set; }

        /// <summary>
        /// 服务器
        /// </summary>
        [FieldAttribute(Name = "服务器地址", Order = 4)]
        public string ServerAddress { get; set; }

        /// <summary>
        /// 客服坐席登录状态
        /// </summary>
        [FieldAttribute(Name = "UserStatus", Order = 5)]
        public UserOnlineStatusOption UserStatus { get; set; }
        /// <summary>
        /// 是否保存密码
        /// </summary>
        [FieldAttribute(Name = "是否保存密码", Order = 9)]
        public bool IsSavePassword { get; set; }
        /// <summary>
        /// 是否自动登录
        /// </summary>
        [FieldAttribute(Name = "是否自动登录", Order = 10)]
        public bool IsAutoSignIn { get; set; }

        /// <summary>
        /// 服务器API网站地址
        /// </summary>
        [FieldAttribute(Name = "是否自动登录", Order = 11)]
        public string WebAPIDomain { get; set; }

        /// <summary>
        /// These last four properties have no summary comment. Their Order values, 12 to 15,
        /// continue the sequence after WebAPIDomain's 11.
        /// </summary>
        [FieldAttribute(Name = "企业登录名", Order = 12)]
        public string CompanyUrl { get; set; }
        [FieldAttribute(Name = "客服坐席登陆名", Order = 13)]
        public string UserUrl { get; set; }
        [FieldAttribute(Name = "客服坐席登陆名", Order = 14)]
        public string UserPhotoUrl { get; set; }
        [FieldAttribute(Name = "客服坐席登陆名", Order = 15)]
        public string UserName { get; set; }
    }
}
