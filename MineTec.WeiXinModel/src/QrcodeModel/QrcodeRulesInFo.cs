/*
 * A stored QR code rule, in a Single table-set table keyed on ID alone. It ties a title and rule
 * code to a QR code ID and URL and records who created it and when.
 */
using System;
using System.Linq;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.WeiXinModel.QrcodeModel
{
    /// <summary>
    /// 二维码规则
    /// </summary>
    [DbTableSet(DbTableSetType.Single)]
    public class QrcodeRulesInFo : TableTemplate
    {
        /// <summary>
        /// Every string starts empty and CreateTime is the local time of construction. The ID key
        /// is empty until a caller assigns one.
        /// </summary>
        public QrcodeRulesInFo()
        {
            ID = string.Empty;
            Title = string.Empty;
            RulesCode = string.Empty;
            QrcodeID = string.Empty;
            QrcodeUrl = string.Empty;
            CreateUserID = string.Empty;
            CreateUserName = string.Empty;
            CreateTime = DateTime.Now;
        }

        [Field(Name = "规则ID", Order = 1)]
        [PrimaryKey]
        public string ID { get; set; }

        [Field(Name = "规则名称", Order = 2)]
        public string Title { get; set; }

        [Field(Name = "规则码", Order = 3)]
        public string RulesCode { get; set; }

        [Field(Name = "二维码ID", Order = 4)]
        public string QrcodeID { get; set; }

        [Field(Name = "二维码地址", Order = 5)]
        public string QrcodeUrl { get; set; }

        [Field(Name = "建立人ID", Order = 6)]
        public string CreateUserID { get; set; }

        [Field(Name = "建立人", Order = 7)]
        public string CreateUserName { get; set; }

        [Field(Name = "建立时间", Order = 8)]
        public DateTime CreateTime { get; set; }
    }
}
