namespace WeldeRio.Utility.Model
{
    /// <summary>
    /// 消息加解密参数(明文与密文互相填写)
    /// </summary>
    public class AESCryptogramParamModel
    {
        public AESCryptogramParamModel()
        {
            AppID = string.Empty;
            EncodingAESKey = string.Empty;
            Message = string.Empty;
            EncryptMessage = string.Empty;
            ErrorCode = AESCryptogramErrorCode.OK;
        }

        /// <summary>
        /// 应用ID
        /// </summary>
        public string AppID { get; set; }

        /// <summary>
        /// 43位Base64密钥
        /// </summary>
        public string EncodingAESKey { get; set; }

        /// <summary>
        /// 明文
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 密文(Base64)
        /// </summary>
        public string EncryptMessage { get; set; }

        /// <summary>
        /// 错误码
        /// </summary>
        public AESCryptogramErrorCode ErrorCode { get; set; }
    }
}
