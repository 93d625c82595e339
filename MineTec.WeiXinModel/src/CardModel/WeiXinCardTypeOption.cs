namespace MineTec.WeiXinModel.CardModel
{
    /// <summary>
    /// 微信卡券类型
    /// </summary>
    public enum WeiXinCardTypeOption
    {
        /// <summary>
        /// 会员卡
        /// </summary>
        MEMBER_CARD
    }
}
