/*
 * Links one function option to a related entity through RelationID, with the option's parameter
 * value, the assigning user and the time of assignment. RelationID, FuncID and FuncOptionID all
 * carry PrimaryKey, so the three together form the key.
 */
namespace MineTec.CompanyModel
{
    using WeldeRio.Utility;
    using WeldeRio.Utility.DataBase;
    using System;

    [DbTableSet(1)]
    public class UserAuthFuncInFo : TableTemplate
    {
        public UserAuthFuncInFo()
        {
            this.RelationID = string.Empty;
            this.FuncID = string.Empty;
            this.FuncOptionID = string.Empty;
            this.OptionParam = string.Empty;
            this.UserID = string.Empty;
            // CreateTime takes the local time at construction, while every string field starts
            // empty.
            this.CreateTime = DateTime.Now;
        }

        [Field(Name="关联ID", Order=1), PrimaryKey]
        public string RelationID { get; set; }

        [Field(Name="功能ID", Order=2), PrimaryKey]
        public string FuncID { get; set; }

        [Field(Name="功能选项", Order=3), PrimaryKey]
        public string FuncOptionID { get; set; }

        [Field(Name="参数", Order=4)]
        public string OptionParam { get; set; }

        [Field(Name="分配人", Order=5)]
        public string UserID { get; set; }

        [Field(Name="分配时间", Order=6)]
        public DateTime CreateTime { get; set; }
    }
}
