/*
 * Describes a module keyed by ID, with a title, its position in the main window's menu order, a
 * price, duration and quantity, and a list of its FuncInFo entries.
 */
namespace MineTec.CompanyModel
{
    using WeldeRio.Utility;
    using WeldeRio.Utility.DataBase;
    using System.Collections.Generic;

    [DbTableSet(1)]
    public class ModuleInFo : TableTemplate
    {
        public ModuleInFo()
        {
            // Only ID, Title and OrderIndex are set. Price, FuncTime and Number stay 0, unlike the
            // default of 1 that FuncInFo uses for Price and FuncTime, and FuncList stays null.
            this.ID = string.Empty;
            this.Title = string.Empty;
            this.OrderIndex = 0;
        }

        [Field(Name="模块ID", Order=1), PrimaryKey]
        public string ID { get; set; }

        [Field(Name="模块名称", Order=2)]
        public string Title { get; set; }

        [Field(Name="模块在主窗体中菜单顺序的位置", Order=3)]
        public int OrderIndex { get; set; }

        [Field(Name="价格", Order=4)]
        public int Price { get; set; }

        [Field(Name="授权时长", Order=5)]
        public int FuncTime { get; set; }

        [Field(Name="数量", Order=6)]
        public int Number { get; set; }

        [Field(Name="功能列表", Order=7, NotToConvert=NotToConvertOption.NotToDataBase)]
        public List<FuncInFo> FuncList { get; set; }
    }
}
