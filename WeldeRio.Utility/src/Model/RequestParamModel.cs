namespace WeldeRio.Utility.Model
{
    /// <summary>
    /// 接口请求参数
    /// </summary>
    public class RequestParamModel
    {
        public RequestParamModel()
        {
            Action = ActionOption.Default;
            Content = string.Empty;
            Token = string.Empty;
        }

        /// <summary>
        /// 动作
        /// </summary>
        public ActionOption Action { get; set; }

        /// <summary>
        /// 内容(通常为编码后的对象)
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 访问令牌
        /// </summary>
        public string Token { get; set; }
    }
}
