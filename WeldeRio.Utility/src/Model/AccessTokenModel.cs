namespace WeldeRio.Utility.Model
{
    /// <summary>
    /// 访问令牌
    /// </summary>
    public class AccessTokenModel
    {
        public AccessTokenModel()
        {
            Token = string.Empty;
        }

        /// <summary>
        /// 令牌
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 有效时长(秒)
        /// </summary>
        public long Expires { get; set; }
    }

    /// <summary>
    /// 获取访问令牌的参数
    /// </summary>
    public class GetAccessTokenParam
    {
        public GetAccessTokenParam()
        {
            AppID = string.Empty;
            Key = string.Empty;
            Token = string.Empty;
        }

        /// <summary>
        /// 应用ID
        /// </summary>
        public string AppID { get; set; }

        /// <summary>
        /// 密钥(公司ID)
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 当前令牌
        /// </summary>
        public string Token { get; set; }
    }
}
