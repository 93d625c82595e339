/*
 * A storage-mapped record keyed by its Mac string, holding a name, a comment and two boolean
 * flags, Status and AutoRecord, both false by default. It also stores the creating user ID and a
 * creation time taken from the local clock when the object is built.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
namespace MineTec.CompanyModel
{
    [DbTableSet(DBCountInOneTable.Normal)]
    public class MacMapping : TableTemplate
    {
        public MacMapping()
        {
            this.Mac = string.Empty;
            this.Name = string.Empty;
            this.Comment = string.Empty;
            this.Status = false;
            this.AutoRecord = false;
            this.CreateUserID = string.Empty;
            this.CreateTime = DateTime.Now;
        }
        /// <summary>
        /// Mac is the primary key, so each record needs a distinct Mac value; the constructor's
        /// empty string is itself a key value until a caller assigns one.
        /// </summary>
        [PrimaryKey]
        [FieldAttribute(Name = "Mac", Order = 1)]
        public string Mac { set; get; }
        [FieldAttribute(Name = "Name", Order = 2)]
        public string Name { set; get; }
        [FieldAttribute(Name = "Comment", Order = 3)]
        public string Comment { set; get; }
        [FieldAttribute(Name = "Status", Order = 4)]
        public bool Status { set; get; }
        [FieldAttribute(Name = "自动记录", Order = 5)]
        public bool AutoRecord { set; get; }
        [FieldAttribute(Name = "建立用户", Order = 6)]
        public string CreateUserID { set; get; }
        [FieldAttribute(Name = "记录时间", Order = 7)]
        public DateTime CreateTime { set; get; }
    }


}
