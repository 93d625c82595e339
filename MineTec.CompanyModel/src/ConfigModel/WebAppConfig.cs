/*
 * Holds one web application's service configuration as a bag of settable properties, each tagged
 * with a FieldAttribute that gives a display name and an Order number. The constructor fills every
 * string property with an empty string and every enum, flag and count with a fixed starting value,
 * so a new instance has no null strings.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.Model;
using System.ServiceModel;

namespace MineTec.CompanyModel.ConfigModel
{
    public class WebAppConfig
    {
        public WebAppConfig()
        {
            AppCode = string.Empty;
            // UN is ServiceTypeOption's first member, so this is the same as its default value.
            ServiceType = ServiceTypeOption.UN;
            // default(ServiceKindOpation) gives that enum's zero value, whichever member maps to
            // zero.
            ServiceKind = default(ServiceKindOpation);
            // Base is the first ServerTypeOption member, so ServerKind also starts at zero.
            ServerKind = ServerTypeOption.Base;
            DomainUrl = string.Empty;
            IP = string.Empty;
            EncodingKey = string.Empty;
            ServiceVersion = string.Empty;
            Status = false;
            MaxNumber = 0;
            DomainName = string.Empty;
            Owner = false;
            Name = string.Empty;
        }
        /// <summary>
        /// Web应用编号
        /// </summary>
        [FieldAttribute(Name = "Web应用编号", Order =1)]
        public string AppCode { get; set; }
        [FieldAttribute(Name = "服务类型", Order = 2)]
        public ServiceTypeOption ServiceType { get; set; }

        [FieldAttribute(Name = "服务种类", Order = 3)]
        public ServiceKindOpation ServiceKind { get; set; }

        [FieldAttribute(Name = "服务器类型", Order = 4)]
        public ServerTypeOption ServerKind { get; set; }

        [FieldAttribute(Name = "DomainUrl", Order = 5)]
        public string DomainUrl { get; set; }

        [FieldAttribute(Name = "IP", Order = 6)]
        public string IP { get; set; }

        [FieldAttribute(Name = "EncodingKey", Order = 7)]
        public string EncodingKey { get; set; }

        [FieldAttribute(Name = "ServiceVersion", Order = 8)]
        public string ServiceVersion{ get;set;}
        [FieldAttribute(Name = "Status",Order =9)]
        public bool Status { get; set; }

        [FieldAttribute(Name = "最大实例数", Order =10)]
        public int MaxNumber { get; set; }

        /// <summary>
        /// Order jumps from 10 to 12 here; no property carries Order 11.
        /// </summary>
        [FieldAttribute(Name = "行业", Order =12)]
        public string DomainName {get;set;}
        [FieldAttribute(Name = "自己的服务器", Order =13)]
        public bool Owner{ get;set;}
        /// <summary>
        /// 服务器名称
        /// </summary>
        [FieldAttribute(Name = "服务器名称", Order =14)]
        public string Name { get; set; }
    }
}
