/*
 * Defines a per-user configuration table record whose only field, UserID, carries PrimaryKey and
 * starts as an empty string.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace MineTec.CompanyModel
{
    [DbTableSet(1)]
    public class UserConfigInFo : TableTemplate
    {
        public UserConfigInFo()
        {
            this.UserID = string.Empty;
        }

        #region 用户配置

        /// <summary>
        /// 用户ID
        /// </summary>
        [Field(Name = "用户ID", Order = 1), PrimaryKey()]
        public string UserID { get; set; }

        #endregion
    }
}
