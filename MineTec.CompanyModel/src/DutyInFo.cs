/*
 * Two storage-mapped record types, one for duties and one for departments, share the same core: an
 * ID, a PID, a Path string, a name, a comment, a status flag and creator details. Each derives
 * from TableTemplate and tags its properties with FieldAttribute labels in a consecutive Order,
 * with ID marked as the primary key. Both constructors fill every string with an empty string, so
 * a new instance holds no nulls there. Only the duty record also carries a FuncIDs string.
 */
using System;
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;
namespace MineTec.CompanyModel
{
    [DbTableSet(DBCountInOneTable.Normal)]
    public class DutyInFo:TableTemplate
    {
        /// <summary>
        /// UserCount is not assigned here, so it starts at the int default of 0; DepartmentInFo
        /// sets the same value explicitly.
        /// </summary>
        public DutyInFo()
        {
            this.ID = string.Empty;
            this.PID = string.Empty;
            this.Path = string.Empty;
            this.Name = string.Empty;
            this.Comment = string.Empty;
            this.Status = false;
            this.FuncIDs = string.Empty;

            this.CreateUserID = string.Empty;
            this.CreateUserName = string.Empty;
            // CreateTime takes the local clock at construction, so an instance built well before
            // it is saved keeps that earlier time unless it is reassigned.
            this.CreateTime = DateTime.Now;
        }
        [PrimaryKey]
        [FieldAttribute(Name = "ID", Order = 1)]
        public string ID { set; get; }
        [FieldAttribute(Name = "父级ID", Order = 2)]
        public string PID { set; get; }
        [FieldAttribute(Name = "路径", Order = 3)]
        public string Path { set; get; }
        [FieldAttribute(Name = "Name", Order = 4)]
        public string Name { set; get; }
        [FieldAttribute(Name = "Comment", Order = 5)]
        public string Comment { set; get; }
        [FieldAttribute(Name = "Status", Order = 6)]
        public bool Status { set; get; }
        [FieldAttribute(Name = "授权功能", Order = 7)]
        public string FuncIDs { get; set; }
        [FieldAttribute(Name = "UpdateUserCode", Order = 8)]
        public string CreateUserID { set; get; }
        [FieldAttribute(Name = "建立用户名", Order = 9)]
        public string CreateUserName { set; get; }
        [FieldAttribute(Name = "UpdateTime", Order = 10)]
        public DateTime CreateTime { set; get; }
        /// <summary>
        /// UserCount takes the last Order, 11, so fields appended to this class continue from 12
        /// and keep the sequence unbroken.
        /// </summary>
        [FieldAttribute(Name = "用户数量", Order = 11)]
        public int UserCount { set; get; }

    }


    [DbTableSet(DBCountInOneTable.Normal)]
    public class DepartmentInFo : TableTemplate
    {
        /// <summary>
        /// Same defaults as DutyInFo but without FuncIDs, so from CreateUserID onward the Order
        /// numbers here are one lower than in DutyInFo.
        /// </summary>
        public DepartmentInFo()
        {
            this.ID = string.Empty;
            this.PID = string.Empty;
            this.Path = string.Empty;
            this.Name = string.Empty;
            this.Comment = string.Empty;
            this.Status = false;

            this.CreateUserID = string.Empty;
            this.CreateUserName = string.Empty;
            this.CreateTime = DateTime.Now;
            this.UserCount = 0;
        }
        [PrimaryKey]
        [FieldAttribute(Name = "ID", Order = 1)]
        public string ID { set; get; }
        [FieldAttribute(Name = "父级ID", Order = 2)]
        public string PID { set; get; }
        [FieldAttribute(Name = "路径", Order = 3)]
        public string Path { set; get; }
        [FieldAttribute(Name = "Name", Order = 4)]
        public string Name { set; get; }
        [FieldAttribute(Name = "Comment", Order = 5)]
        public string Comment { set; get; }
        [FieldAttribute(Name = "Status", Order = 6)]
        public bool Status { set; get; }
        [FieldAttribute(Name = "UpdateUserCode", Order = 7)]
        public string CreateUserID { set; get; }
        [FieldAttribute(Name = "建立用户名", Order = 8)]
        public string CreateUserName { set; get; }
        [FieldAttribute(Name = "CreateTime", Order = 9)]
        public DateTime CreateTime { set; get; }
        [FieldAttribute(Name = "用户数量", Order = 10)]
        public int UserCount { set; get; }
    }
}
