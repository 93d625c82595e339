/*
 * Lists the two OAuth scopes; an unset value reads as snsapi_base.
 */
namespace MineTec.WeiXinModel.EnumOption
{
    /// <summary>
    /// 微信OAuth范围选项
    /// </summary>
    public enum WeiXinOAuthScopeOption
    {
        snsapi_base = 0,
        snsapi_userinfo = 1
    }
}
