namespace MineTec.CompanyModel.ConfigModel
{
    /// <summary>
    /// 筛选配置类型
    /// </summary>
    public enum FilterConfigTypeOption
    {
        /// <summary>
        /// 分享筛选配置
        /// </summary>
        Share,
        /// <summary>
        /// 微信历史筛选配置
        /// </summary>
        WeiXinHistory,
        /// <summary>
        /// 客户关怀
        /// </summary>
        Guest,
        /// <summary>
        /// 自定义群发
        /// </summary>
        CustomMass,
        /// <summary>
        /// 会话监控
        /// </summary>
        SessionMonitoring
    }
}
