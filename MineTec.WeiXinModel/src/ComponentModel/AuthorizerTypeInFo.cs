/*
 * Wraps one integer type code, starting at zero; AuthorizerInFoParam uses it for both the account
 * type and the verification type.
 */
using WeldeRio.Utility;


namespace MineTec.WeiXinModel.ComponentModel
{
    /// <summary>
    /// 授权方类型 未知
    /// </summary>
    public class AuthorizerTypeInFo
    {
        public AuthorizerTypeInFo()
        {
            id = 0;
        }
        [Field(Name = "ID", Order = 1)]
        public int id { get; set; }
    }
}
