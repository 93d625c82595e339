/*
 * Pairs authorization details with an error code and message; the constructor creates an empty
 * AuthorizationInFoParam, so authorization_info is never null on a new instance and errcode starts
 * at zero.
 */
using WeldeRio.Utility;


namespace MineTec.WeiXinModel.ComponentModel
{
    public class AuthorizationInFo
    {
        public AuthorizationInFo()
        {
            authorization_info = new AuthorizationInFoParam();
            errcode = 0;
            errmsg = string.Empty;
        }
        [Field(Name = "授权信息", Order = 1)]
        public AuthorizationInFoParam authorization_info { get; set; }

        [Field(Name = "Errcode", Order = 2)]
        public int errcode { get; set; }
        [Field(Name = "Errmsg", Order = 3)]
        public string errmsg { get; set; }
    }
}
