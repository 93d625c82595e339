/*
 * Maps one stored row per service type, keyed by ServiceType, that links it to a domain code, an
 * authorization time and an on/off status. The constructor gives each stored column a non-null
 * starting value.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
using WeldeRio.Utility.Model;
using System;

namespace MineTec.CompanyModel
{
    /// <summary>
    /// 服务授权信息表
    /// </summary>
    [DbTableSet(1)]
    public class AuthServiceInFo : TableTemplate
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AuthServiceInFo()
        {
            this.ServiceType = ServiceTypeOption.UN;
            this.DomainCode = string.Empty;
            // Taken from the local clock when the object is built, so a new row reads as
            // authorized at creation time unless this value is overwritten.
            this.AuthTime = DateTime.Now;
            this.Status = false;

            // Domain is only a companion object flagged NotToDataBase, so it starts null and
            // callers must check it before use.
            this.Domain = null;
        }

        /// <summary>
        /// 服务类型(主键)
        /// </summary>
        [FieldAttribute(Name = "服务类型", Order = 1)]
        [PrimaryKey]
        public ServiceTypeOption ServiceType { get; set; }

        /// <summary>
        /// 域名号
        /// </summary>
        [FieldAttribute(Name = "域名号", Order = 2)]
        public string DomainCode { get; set; }

        /// <summary>
        /// 授权时间
        /// </summary>
        [FieldAttribute(Name = "授权时间", Order = 3)]
        public DateTime AuthTime { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [FieldAttribute(Name = "状态", Order = 4)]
        public bool Status { get; set; }

        /// <summary>
        /// 域名(非数据库字段)
        /// </summary>
        [FieldAttribute(Name = "Domain", Order = 5, NotToConvert = NotToConvertOption.NotToDataBase)]
        public DomainModel Domain { get; set; }
    }
}
