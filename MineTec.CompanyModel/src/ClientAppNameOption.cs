/*
 * Enumerates client application names, with Unknown as 0, the default value.
 */
namespace MineTec.CompanyModel
{
    /// <summary>
    /// 客户端应用名称
    /// </summary>
    public enum ClientAppNameOption
    {
        Unknown = 0,
        Desktop = 1,
        CompanyWeb = 2,
        WeiXinWeb = 3,
        ReportWeb = 4
    }
}
