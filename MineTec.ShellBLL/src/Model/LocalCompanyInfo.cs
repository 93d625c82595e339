using WeldeRio.Utility;

namespace MineTec.ShellBLL.Model
{
    /// <summary>
    /// 公司信息
    /// </summary>
    public class LocalCompanyInfo
    {
        /// <summary>
        /// 公司ID
        /// </summary>
        [FieldAttribute(Name = "公司ID", Order = 1)]
        public string ID { get; set; }
        /// <summary>
        /// 公司编码
        /// </summary>
        [FieldAttribute(Name = "公司编码", Order = 2)]
        public string Code { get; set; }
        /// <summary>
        /// 公司名称
        /// </summary>
        [FieldAttribute(Name = "CompanyName", Order = 3)]
        public string CompanyName { get; set; }
        /// <summary>
        /// 公司服务地址
        /// </summary>
        [FieldAttribute(Name = "公司服务地址", Order = 4)]
        public string CSWebDomain { get; set; }
    }
}
