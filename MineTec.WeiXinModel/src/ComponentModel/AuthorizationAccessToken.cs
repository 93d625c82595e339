/*
 * Holds an authorizer access token result: the token, its lifetime value, a refresh token, and an
 * error code and message. The constructor sets every string to empty and every number to zero, so
 * a new instance never has null members.
 */
using WeldeRio.Utility;


namespace MineTec.WeiXinModel.ComponentModel
{
    public class AuthorizationAccessToken
    {
        public AuthorizationAccessToken()
        {
            authorizer_access_token = string.Empty;
            expires_in = 0;
            authorizer_refresh_token = string.Empty;
            ErrorCode = 0;
            ErrorMessage = string.Empty;
        }

        [Field(Name = "授权令牌", Order = 1)]
        public string authorizer_access_token { get; set; }
        [Field(Name = "有效期", Order = 2)]
        public int expires_in { get; set; }
        [Field(Name = "刷新令牌", Order = 3)]
        public string authorizer_refresh_token { get; set; }

        [Field(Name = "错误编号", Order = 4)]
        public int ErrorCode { get; set; }
        [Field(Name = "错误消息", Order = 5)]
        public string ErrorMessage { get; set; }
    }
}
