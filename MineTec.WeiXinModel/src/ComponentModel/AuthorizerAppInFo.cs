/*
 * Lists the function scopes granted to one authorizer AppID, using the same
 * AuthorizationFuncscopeCategory list type as AuthorizationInFoParam; the constructor starts with
 * an empty AppID and an empty list.
 */
using System.Collections.Generic;
using WeldeRio.Utility;


namespace MineTec.WeiXinModel.ComponentModel
{
    public class AuthorizerAppInFo
    {
        public AuthorizerAppInFo()
        {
            authorizer_appid = string.Empty;
            func_info = new List<AuthorizationFuncscopeCategory>();
        }

        /// <summary>
        /// 授权方AppID
        /// </summary>
        [Field(Name = "授权方AppID", Order = 1)]
        public string authorizer_appid { get; set; }
        /// <summary>
        /// 公众号授权给开发者的权限集列表，ID为1到15时分别代表
        /// </summary>
        [Field(Name = "功能列表", Order = 2)]
        public List<AuthorizationFuncscopeCategory> func_info { get; set; } 

    }
}
