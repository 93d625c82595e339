namespace MineTec.WeiXinModel.ComponentModel
{
    /// <summary>
    /// 微信公众平台选项名
    /// </summary>
    public enum WeiXinMPSetNameOption
    { 
        /// <summary>
        /// 上报地理位置
        /// </summary>
        location_report = 0 , 

        /// <summary>
        /// 语音识别
        /// </summary>
        voice_recognize = 1 , 

        /// <summary>
        /// 客服开关选型
        /// </summary>
        customer_service = 2,
    }
}
