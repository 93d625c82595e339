/*
 * A plain container that pairs a company ID with a list of UserAppActionRecord items; it has
 * neither TableTemplate as base nor a table setting.
 */
using System.Collections.Generic;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
namespace MineTec.CompanyModel
{
    /// <summary>
    /// 推送给用户的操作记录
    /// </summary>
    public class PushUserActionRecord
    {
        public PushUserActionRecord()
        {
            this.CompanyID = string.Empty;
            // The list starts empty rather than null, so items can be added right after
            // construction.
            this.ActionList = new List<UserAppActionRecord>();
        }
        [FieldAttribute(Name = "公司ID", Order = 1)]
        public string CompanyID { get; set; }
        [FieldAttribute(Name = "操作信息", Order = 2)]
        public List<UserAppActionRecord> ActionList { get; set; }
    }
}
