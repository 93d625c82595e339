/*
 * Combines an authorizer's profile (AuthorizerInFoParam) with its granted-scope record
 * (AuthorizerAppInFo); the constructor creates both, so neither property is null on a new object.
 */
using WeldeRio.Utility;



namespace MineTec.WeiXinModel.ComponentModel
{
   public  class AuthorizerInFo
    {
       public AuthorizerInFo()
       {
           authorizer_info = new AuthorizerInFoParam();
           authorization_info = new AuthorizerAppInFo();
       }
       /// <summary>
       /// 授权方信息
       /// </summary>
       [Field(Name = "授权方信息", Order = 1)]
       public AuthorizerInFoParam authorizer_info { get; set; }
       /// <summary>
       /// 授权应用信息
       /// </summary>
       [Field(Name = "公众号信息", Order = 3)]
       public AuthorizerAppInFo authorization_info { get; set; }
   }
}
