namespace WeldeRio.Utility.Model
{
    /// <summary>
    /// 平台类型
    /// </summary>
    public enum AppTypeOption
    {
        /// <summary>
        /// 默认（无）
        /// </summary>
        Default = 0,

        /// <summary>
        /// 平台
        /// </summary>
        MainApp = 1,

        /// <summary>
        /// 企业应用中心
        /// </summary>
        CompanyApp = 2,

        /// <summary>
        /// 微信应用
        /// </summary>
        WeiXinApp = 3,

        /// <summary>
        /// CRM应用
        /// </summary>
        CRMApp = 4,

        /// <summary>
        /// 报表
        /// </summary>
        ReporeApp = 5,

        /// <summary>
        /// 网站
        /// </summary>
        SiteApp = 6
    }
}
