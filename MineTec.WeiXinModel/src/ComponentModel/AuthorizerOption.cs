/*
 * Names one option on an authorizer AppID and gives its integer value; the constructor starts with
 * empty strings and a value of zero, so an unset option reads as 0 rather than null.
 */
using WeldeRio.Utility;
namespace MineTec.WeiXinModel.ComponentModel
{
    public class AuthorizerOption
    {
        public AuthorizerOption()
        {
            authorizer_appid = string.Empty;
            option_name = string.Empty;
            option_value = 0;
        }
        /// <summary>
        /// 授权公众号AppID
        /// </summary>
        [Field(Name = "授权公众号AppID", Order = 1)]
        public string authorizer_appid { get; set; }

        /// <summary>
        /// 选项名称
        /// </summary>
        [Field(Name = "选项名称", Order = 2)]
        public string option_name { get; set; }

        /// <summary>
        /// 选项值
        /// </summary>
        [Field(Name = "选项值", Order = 3)]
        public int option_value { get; set; }
    }
}
