namespace MineTec.WeiXinModel.CardModel
{
    /// <summary>
    /// 卡券状态
    /// </summary>
    public enum WeiXinCardStatusOption
    {
         /// <summary>
        ///  待提交
        /// </summary>
        CARD_STATUS_NOT_VERIFY =0 ,
        
        /// <summary>
        /// 校验未通过
        /// </summary>
        CARD_STATUS_VERIFY_FALL = 1 ,

        /// <summary>
        /// 免审核
        /// </summary>
        CARD_STATUS_VERIFY_OK = 2,

        /// <summary>
        /// 已删除
        /// </summary>
        CARD_STATUS_USER_DELETE = 3,

        /// <summary>
        /// 已投放
        /// </summary>
        CARD_STATUS_USER_DISPATCH = 4,
    }
}
