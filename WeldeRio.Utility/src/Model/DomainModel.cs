/*
 * Plain data holder describing one service entry, with each property tagged by a Field attribute
 * giving its name and order. Apart from the defaults set in its constructor it has no behavior.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace WeldeRio.Utility.Model
{
    /// <summary>
    /// 域名模型
    /// </summary>
    public class DomainModel
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public DomainModel()
        {
            // All strings start empty rather than null, so readers get "" instead of null, and the
            // kind starts at Default.
            Code = string.Empty;
            Name = string.Empty;
            ServiceKind = ServiceKindOpation.Default;
            DomainUrl = string.Empty;
            EncodingKey = string.Empty;
            ServiceVersion = string.Empty;
            // A new entry starts enabled until Status is cleared.
            Status = true;
            ServiceType = string.Empty;
        }

        /// <summary>
        /// 服务代码
        /// </summary>
        [Field(Name = "Code", Order = 1)]
        public string Code { get; set; }
        /// <summary>
        /// 服务别名
        /// </summary>
        [Field(Name = "Name", Order = 2)]
        public string Name { get; set; }
        /// <summary>
        /// 服务类型
        /// </summary>
        [Field(Name = "服务种类", Order = 3)]
        public ServiceKindOpation ServiceKind { get; set; }
        /// <summary>
        /// 服务链接
        /// </summary>
        [Field(Name = "DomainUrl", Order = 4)]
        public string DomainUrl { get; set; }
        /// <summary>
        /// 密钥
        /// </summary>
        [Field(Name = "EncodingKey", Order = 5)]
        public string EncodingKey { get; set; }
        /// <summary>
        /// 服务版本
        /// </summary>
        [Field(Name = "ServiceVersion", Order = 6)]
        public string ServiceVersion { get; set; }
        /// <summary>
        /// 是否启用
        /// </summary>
        [Field(Name = "Status", Order = 7)]
        public bool Status { get; set; }
        /// <summary>
        /// 服务器类型
        /// </summary>
        [Field(Name = "服务器类型", Order = 8)]
        public string ServiceType { get; set; }
    }
}
