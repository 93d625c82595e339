namespace MineTec.CompanyModel.SessionModel
{
    /// <summary>
    /// 值班分配模式类型
    /// </summary>
    public enum SessionAllotModeType
    {
        /// <summary>
        /// 自定义
        /// </summary>
        Custom,
        /// <summary>
        /// 抢单
        /// </summary>
        Grab,
        /// <summary>
        /// 客服
        /// </summary>
        Serve,
        /// <summary>
        /// 营销员
        /// </summary>
        Marketingt
    }
}
