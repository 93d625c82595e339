/*
 * Holds a pre-authorization code and its expiry value, starting as an empty string and zero.
 */
using WeldeRio.Utility;
namespace MineTec.WeiXinModel.ComponentModel
{
    //预授权码
    public class ComponentPreAuthCode
    {
        public ComponentPreAuthCode()
        {
            pre_auth_code = string.Empty;
            // expires_in stays 0 until a caller or deserializer sets it, so 0 marks an object that
            // has not been filled.
            expires_in = 0;
        }

        /// <summary>
        ///预授权码
        /// </summary>
        [Field(Name = "授权码", Order = 1)]
        public string pre_auth_code { get; set; }


        /// <summary>
        /// 预授权码失效时间
        /// </summary>
        [Field(Name = "失效时间", Order = 2)]
        public int expires_in { get; set; }
    }
}
