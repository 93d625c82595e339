/*
 * Holds an app ID, a token string, an Expires value and a domain code for component mode, with all
 * strings empty and Expires 0 on a new instance.
 */
namespace MineTec.WeiXinModel.ParamModel
{
    /// <summary>
    /// 微信组件模式Token
    /// </summary>
    public class WeiXinComponentAccessTokenParam
    {
        public WeiXinComponentAccessTokenParam()
        {
            this.AppID = string.Empty;
            this.Token = string.Empty;
            // Expires is a double, so it can hold fractional values; it starts at 0.
            this.Expires = 0;
            this.DomainCode = string.Empty;
        }

        /// <summary>
        /// AppID
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 1, Name = "应用ID")]
        public string AppID { get; set; }
        /// <summary>
        /// Token
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 2, Name = "Token")]
        public string Token { get; set; }
        /// <summary>
        /// Expires
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 3, Name = "Expires")]
        public double Expires { get; set; }
        /// <summary>
        /// 域名编号
        /// </summary>
        [WeldeRio.Utility.FieldAttribute(Order = 4, Name = "域名编号")]
        public string DomainCode { get; set; }
    }
}
