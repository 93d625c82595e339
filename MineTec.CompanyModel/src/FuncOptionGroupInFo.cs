/*
 * Groups the options of one function. FuncID links back to the FuncInFo, and FuncOptionList holds
 * FuncOptionInFo entries that point to a group through their GroupID.
 */
namespace MineTec.CompanyModel
{
    using WeldeRio.Utility;
    using WeldeRio.Utility.DataBase;
    using System.Collections.Generic;

    [DbTableSet(1)]
    public class FuncOptionGroupInFo : TableTemplate
    {
        public FuncOptionGroupInFo()
        {
            // FuncID is not set here and stays null, unlike ID, Title and Remark, and
            // FuncOptionList also stays null until assigned.
            this.ID = string.Empty;
            this.Title = string.Empty;
            this.Remark = string.Empty;
        }

        [Field(Name="ID", Order=1), PrimaryKey]
        public string ID { get; set; }

        [Field(Name="功能ID", Order=2)]
        public string FuncID { get; set; }

        [Field(Name="分组名称", Order=3)]
        public string Title { get; set; }

        [Field(Name="分组说明", Order=4)]
        public string Remark { get; set; }

        [Field(Name="顺序", Order=5)]
        public int OrderIndex { get; set; }

        [Field(Name="功能选项列表", Order=6, NotToConvert=NotToConvertOption.NotToDataBase)]
        public List<FuncOptionInFo> FuncOptionList { get; set; }
    }
}
