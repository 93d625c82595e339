namespace MineTec.WeiXinModel.CardModel
{
    /// <summary>
    /// 微信卡券CodeType类型
    /// </summary>
    public enum WeiXinCardCodeTypeOption
    {
        /// <summary>
        /// 文本 
        /// </summary>
        CODE_TYPE_TEXT = 0,

        /// <summary>
        /// 一维码
        /// </summary>
        CODE_TYPE_BARCODE = 1,

        /// <summary>
        /// 二维码
        /// </summary>
        CODE_TYPE_QRCODE = 2,

        /// <summary>
        /// 仅显示二维码
        /// </summary>
        CODE_TYPE_ONLY_QRCODE = 3,

        /// <summary>
        /// 仅显示一维码
        /// </summary>
        CODE_TYPE_ONLY_BARCODE = 4
    }
}
