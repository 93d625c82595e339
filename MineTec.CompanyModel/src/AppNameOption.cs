namespace MineTec.CompanyModel
{
    /// <summary>
    /// 应用名称
    /// </summary>
    public enum AppNameOption : long
    {
        /// <summary>
        /// 未知应用
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// 桌面应用
        /// </summary>
        Desktop = 0x0000000000000001,
        /// <summary>
        /// 客服网站应用
        /// </summary>
        CompanyWeb = 0x0000000000000002,
        /// <summary>
        /// 微信网站应用
        /// </summary>
        WeiXinWeb = 0x0000000000000004,
        /// <summary>
        /// 报表网站应用
        /// </summary>
        ReportWeb = 0x0000000000000008,
        /// <summary>
        /// 苹果IOS应用
        /// </summary>
        IOS = 0x0000000000000010,
        /// <summary>
        /// 安卓Android应用
        /// </summary>
        Android = 0x0000000000000020,
        /// <summary>
        /// 微信小程序应用
        /// </summary>
        WeiXinSmallApp = 0x0000000000000040
    }
}
