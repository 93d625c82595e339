/*
 * Describes a function group that is keyed by ID and linked to a function by FuncID. It carries a
 * title, remark, money amount, authorized duration, sort order and a list of FuncInFo entries.
 */
namespace MineTec.CompanyModel
{
    using WeldeRio.Utility;
    using WeldeRio.Utility.DataBase;
    using System.Collections.Generic;

    [DbTableSet(1)]
    public class FuncGroupInFo : TableTemplate
    {
        public FuncGroupInFo()
        {
            this.ID = string.Empty;
            this.FuncID = string.Empty;
            this.Title = string.Empty;
            // Money and FuncTime default to 1, not 0. Remark stays null, OrderIndex stays 0, and
            // FuncList is not created, so it stays null until assigned.
            this.Money = 1;
            this.FuncTime = 1;
        }

        [Field(Name="分组ID", Order=1), PrimaryKey]
        public string ID { get; set; }

        [Field(Name="功能ID", Order=2)]
        public string FuncID { get; set; }

        [Field(Name="分组名称", Order=3)]
        public string Title { get; set; }

        [Field(Name="分组说明", Order=4)]
        public string Remark { get; set; }

        [Field(Name="金额", Order=5)]
        public int Money { get; set; }

        [Field(Name="授权时长", Order=6)]
        public int FuncTime { get; set; }

        [Field(Name="排序", Order=7)]
        public int OrderIndex { get; set; }

        /// <summary>
        /// Among these fields, only FuncList carries NotToConvertOption.NotToDataBase.
        /// </summary>
        [Field(Name="功能列表", Order=8, NotToConvert=NotToConvertOption.NotToDataBase)]
        public List<FuncInFo> FuncList { get; set; }
    }
}
