/*
 * Bundles what a login returns: a serial number, the company, the user, an access token, module
 * permissions, friends, authorization servers, company and user function authorizations, details
 * of the previous login, and user settings. Modules holds ModuleInFo entries, while
 * CompanyAuthFuncList and UserAuthFuncList hold CompanyAuthFuncInFo and UserAuthFuncInFo rows.
 * Their nested child lists are whatever the filling code supplies.
 */
using System.Collections.Generic;
using WeldeRio.Utility;
using WeldeRio.Utility.Model;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 登录结果
    /// </summary>
    public class UserLoginResult
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public UserLoginResult()
        {
            this.SN = string.Empty;
            // Company, User, Token and UserSetting each get a new object from their own
            // constructors, so they are non-null on a fresh result.
            this.Company = new CompanyParam();
            this.User = new UserInFo();
            this.Token = new AccessTokenModel();
            // All five lists start empty, so a login that finds nothing still returns lists that
            // can be iterated without a null check.
            this.Modules = new List<ModuleInFo>();
            this.UserFirendlyList = new List<UserInFo>();
            this.AuthServiceList = new List<AuthServiceInFo>();
            this.CompanyAuthFuncList = new List<CompanyAuthFuncInFo>();
            this.UserAuthFuncList = new List<UserAuthFuncInFo>();
            // LastParam is the one member explicitly left null, so callers must check it before
            // reading the previous login's details.
            this.LastParam = null;
            this.UserSetting = new UserSettingInfo();
        }
        /// <summary>
        /// 序号
        /// </summary>
        [Field(Name = "序号", Order = 0)]
        public string SN { get; set; }
        /// <summary>
        /// 公司
        /// </summary>
        [Field(Name = "Company", Order = 1)]
        public CompanyParam Company { get; set; }
        /// <summary>
        /// 用户
        /// </summary>
        [Field(Name = "User", Order = 2)]
        public UserInFo User { get; set; }
        /// <summary>
        /// Token
        /// </summary>
        [Field(Name = "Token", Order = 3)]
        public AccessTokenModel Token { get; set; }
        /// <summary>
        /// 用户权限 
        /// </summary>
        [Field(Name = "Token", Order = 4)]
        public List<ModuleInFo> Modules { get; set; }
        /// <summary>
        /// 用户好友
        /// </summary>
        [Field(Name = "用户好友", Order = 5)]
        public List<UserInFo> UserFirendlyList { get; set; }
        /// <summary>
        /// 授权服务器列表
        /// </summary>
        [Field(Name = "授权服务器列表", Order = 6)]
        public List<AuthServiceInFo> AuthServiceList { get; set; }
        /// <summary>
        /// 公司授权功能列表
        /// </summary>
        [Field(Name = "获取授权功能", Order = 7)]
        public List<CompanyAuthFuncInFo> CompanyAuthFuncList { get; set; }
        /// <summary>
        /// 权限列表
        /// </summary>
        [Field(Name = "获取权限", Order = 8)]
        public List<UserAuthFuncInFo> UserAuthFuncList { get; set; }
        /// <summary>
        /// 最后一次登录的信息
        /// </summary>
        [Field(Name = "最后一次登录信息", Order = 9)]
        public LastLoginParam LastParam { get; set; }
        /// <summary>
        /// 用户配置信息
        /// </summary>
        [Field(Name = "用户设置信息", Order = 10)]
        public UserSettingInfo UserSetting { get; set; }
    }
}
