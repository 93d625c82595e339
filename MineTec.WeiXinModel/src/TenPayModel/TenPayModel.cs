namespace MineTec.WeiXinModel.TenPayModel { 
    public enum TenPayResultCodeOption
    {
        SUCCESS,
        FAIL
    }
    public enum TenPayErrCodeOption
    {
        /// <summary>
        /// 用户未授权发送红包
        /// </summary>
        NO_AUTH,
        /// <summary>
        /// 超过用户操作时间限制
        /// </summary>
        TIME_LIMITED,
        /// <summary>
        /// 红包金额超过限额（用户剩余可发红包金额不足）
        /// </summary>
        MONEY_LIMIT,
        /// <summary>
        /// 发送失败，需用相同参数重新调用接口
        /// </summary>
        SEND_FAILED,
        FATAL_ERROR,
        CA_ERROR,
        /// <summary>
        /// 签名错误
        /// </summary>
        SIGN_ERROR,
        SYSTEMERROR,
        XML_ERROR,
        FREQ_LIMIT,
        NOTENOUGH,
        OPENID_ERROR,
        /// <summary>
        /// 红包金额发送或低于最低限额
        /// </summary>
        PARAM_ERROR,
        SECOND_OVER_LIMITED,
    }
    public enum TenPayReturnCodeOption {
        SUCCESS,
        FAIL
    }
}
