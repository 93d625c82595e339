namespace WeldeRio.Utility.Model
{
    /// <summary>
    /// 接口访问后返回的状态码
    /// </summary>
    public enum RequestResultCodeRefer
    {
        /// <summary>
        /// 默认
        /// </summary>
        Defalut = 0,

        /// <summary>
        /// 成功
        /// </summary>
        Ok = 1,

        /// <summary>
        /// 成功
        /// </summary>
        Succeed = 2,

        /// <summary>
        /// 失败
        /// </summary>
        Loser = 3,

        /// <summary>
        /// 没有匹配任何行 -1
        /// </summary>
        Other = -1,

        /// <summary>
        /// 执行SQL语句返回不存在代码 -2
        /// </summary>
        No = -2,

        /// <summary>
        /// 无效的令牌 -3
        /// </summary>
        TokenError = -3,

        /// <summary>
        /// 接口禁止访问 -4
        /// </summary>
        Forbid = -4,

        /// <summary>
        /// 请求参数不存在 -5
        /// </summary>
        Param_NotExist = -5,

        /// <summary>
        /// 请求参数为空 -6
        /// </summary>
        Param_IsNull = -6,

        /// <summary>
        /// IP验证未通过 -7
        /// </summary>
        IP_Unauthorized = -7,

        /// <summary>
        /// 验证码验证未通过 -8
        /// </summary>
        Captcha_Unauthorized = -8,

        /// <summary>
        /// 电脑验证未通过 -9
        /// </summary>
        Computer_Unauthorized = -9,

        /// <summary>
        /// 异常错误 -10
        /// </summary>
        ExceptionError = -10,

        /// <summary>
        /// 用户名不存在 -11
        /// </summary>
        UserNameError = -11,

        /// <summary>
        /// 密码无效 -12
        /// </summary>
        PasswordError = -12,

        /// <summary>
        /// 未找到应用ID -13
        /// </summary>
        AppIDError = -13,

        /// <summary>
        /// 用户已下线(被强制下线) -20
        /// </summary>
        UserOffline = -20,

        /// <summary>
        /// 请求未能完成(网络或服务器无响应) -21
        /// </summary>
        RequestFailed = -21,

        /// <summary>
        /// 用户关系受限(不能再向该用户发送消息) -22
        /// </summary>
        用户关系受限 = -22
    }
}
