namespace WeldeRio.Utility.Model
{
    /// <summary>
    /// AES加解密的错误状态码
    /// </summary>
    public enum AESCryptogramErrorCode
    {
        /// <summary>
        /// 成功
        /// </summary>
        OK = 0,

        /// <summary>
        /// 验证失败
        /// </summary>
        ValidateSignature_Error = -1,

        /// <summary>
        /// 计算签名失败
        /// </summary>
        ComputeSignature_Error = -2,

        /// <summary>
        /// 非法的AesKey
        /// </summary>
        IllegalAesKey = -3,

        /// <summary>
        /// APPId验证失败
        /// </summary>
        ValidateAppid_Error = -4,

        /// <summary>
        /// Aes加密失败
        /// </summary>
        EncryptAES_Error = -5,

        /// <summary>
        /// Aes解密失败
        /// </summary>
        DecryptAES_Error = -6,

        /// <summary>
        /// 非法的Buffer
        /// </summary>
        IllegalBuffer = -7,

        /// <summary>
        /// Base64加密失败
        /// </summary>
        EncodeBase64_Error = -8,

        /// <summary>
        /// Base64解密失败
        /// </summary>
        DecodeBase64_Error = -9
    }
}
