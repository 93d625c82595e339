/*
 * Describes one authorizer's grant: its AppID, access token and lifetime, refresh token, and the
 * list of granted function scopes. The constructor gives each string an empty value and func_info
 * an empty list, so callers can iterate or add to func_info without a null check.
 */
using System.Collections.Generic;
using WeldeRio.Utility;
namespace MineTec.WeiXinModel.ComponentModel
{
    public class AuthorizationInFoParam
    {
        public AuthorizationInFoParam()
        {
            authorizer_appid = string.Empty;
            authorizer_access_token = string.Empty;
            expires_in = 0;
            authorizer_refresh_token = string.Empty;
            func_info = new List<AuthorizationFuncscopeCategory>();
        }
        /// <summary>
        /// 授权方AppID
        /// </summary>
        [Field(Name = "授权公众号AppID", Order = 1)]
        public string authorizer_appid { get; set; }
        /// <summary>
        /// 授权,调用接口凭据
        /// </summary>
        [Field(Name = "授权令牌", Order = 2)]
        public string authorizer_access_token { get; set; }

        /// <summary>
        /// 授权,调用接口凭据有效时间
        /// </summary>
        [Field(Name = "令牌有效时间", Order = 3)]
        public int expires_in { get; set; }
        /// <summary>
        /// 刷新令牌
        /// </summary>
        [Field(Name = "刷新令牌", Order = 4)]
        public string authorizer_refresh_token { get; set; }

        /// <summary>
        /// Each entry wraps a FuncscopeCategory; read its FuncType to get the enum form of the
        /// numeric id.
        /// </summary>
        [Field(Name = "功能信息", Order = 5)]
        public List<AuthorizationFuncscopeCategory> func_info { get; set; }
    }
}
