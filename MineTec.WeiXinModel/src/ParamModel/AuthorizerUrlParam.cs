/*
 * Holds a company ID, a user ID and a pre-authorization code as three strings, all empty rather
 * than null on a new instance.
 */
namespace MineTec.WeiXinModel.ParamModel
{
    /// <summary>
    /// 授权信息
    /// </summary>
    public class AuthorizerUrlParam
    {
        /// <summary>
        /// No value is checked here; an empty string means the caller has not set that member.
        /// </summary>
        public AuthorizerUrlParam()
        {
            this.CompanyID = string.Empty;
            this.UserID = string.Empty;
            this.PreAuthCode = string.Empty;
        }

        /// <summary>
        /// 公司ID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "公司ID")]
        public string CompanyID { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 2, Name = "用户ID")]
        public string UserID { get; set; }
        /// <summary>
        /// 授权码
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "授权码")]
        public string PreAuthCode { get; set; }

    }
}
