namespace MineTec.WeiXinModel.CardModel.MemberCard
{
    /// <summary>
    /// 会员卡自定义字段名类型
    /// </summary>
    public enum MemberCardCustomFieldNameTypeOption
    {
         /// <summary>
        ///  等级
        /// </summary>
        FIELD_NAME_TYPE_LEVEL =0 ,
        
        /// <summary>
        /// 优惠券
        /// </summary>
        FIELD_NAME_TYPE_COUPON = 1 ,

        /// <summary>
        /// 印花
        /// </summary>
        FIELD_NAME_TYPE_STAMP = 2,

        /// <summary>
        /// 折扣
        /// </summary>
        FIELD_NAME_TYPE_DISCOUNT = 3,

        /// <summary>
        /// 成就
        /// </summary>
        FIELD_NAME_TYPE_ACHIEVEMEN = 4,

        /// <summary>
        /// 里程
        /// </summary>
        FIELD_NAME_TYPE_MILEAGE =5
    }
}
