/*
 * Carries a token reply: the access_token string and its expires_in lifetime, named after the keys
 * of that reply.
 */
namespace MineTec.WeiXinModel.ReturnModel
{
    /// <summary>
    /// Token返回
    /// </summary>
    public class AccessTokenReturn
    {
        #region 构造函数
        public AccessTokenReturn()
        {
        }
        #endregion

        #region 属性
        public string access_token { get; set; }

        public int expires_in { get; set; }
        #endregion
    }
}
