/*
 * Describes one function inside a module: its module link, display order, title, parameter string,
 * type and category, price, authorized duration, quantity and attached option groups. It sits in
 * the chain ModuleInFo to FuncInFo to FuncOptionGroupInFo to FuncOptionInFo. Each parent holds its
 * children in a list, and each child points back through ModuleID, FuncID or GroupID.
 */
namespace MineTec.CompanyModel
{
    using WeldeRio.Utility;
    using WeldeRio.Utility.DataBase;
    using System;
    using System.Collections.Generic;

    [DbTableSet(1)]
    public class FuncInFo : TableTemplate
    {
        public FuncInFo()
        {
            this.ID = string.Empty;
            this.ModuleID = string.Empty;
            this.OrderIndex = 0;
            this.Title = string.Empty;
            this.FuncParam = string.Empty;
            // The defaults are FuncType Func, FuncCategory Base, and a Price and FuncTime of 1.
            // Number stays 0, and FuncOptionGroupList stays null because it is not created here.
            this.FuncType = FuncTypeOption.Func;
            this.FuncCategory = FuncCategoryOption.Base;
            this.Price = 1;
            this.FuncTime = 1;
        }

        [Field(Name="功能ID", Order=1), PrimaryKey]
        public string ID { get; set; }

        [Field(Name="模块编号", Order=2)]
        public string ModuleID { get; set; }

        [Field(Name="显示顺序", Order=3)]
        public int OrderIndex { get; set; }

        [Field(Name="功能名称", Order=4)]
        public string Title { get; set; }

        [Field(Name="功能参数", Order=5)]
        public string FuncParam { get; set; }

        [Field(Name="功能类型", Order=6)]
        public FuncTypeOption FuncType { get; set; }

        [Field(Name="功能类别", Order=7)]
        public FuncCategoryOption FuncCategory { get; set; }

        [Field(Name="价格", Order=8)]
        public int Price { get; set; }

        [Field(Name="授权时长", Order=9)]
        public int FuncTime { get; set; }

        [Field(Name="数量", Order=10)]
        public int Number { get; set; }

        /// <summary>
        /// Only this list field has NotToConvertOption.NotToDataBase.
        /// </summary>
        [Field(Name="功能选项分组列表", Order=11, NotToConvert=NotToConvertOption.NotToDataBase)]
        public List<FuncOptionGroupInFo> FuncOptionGroupList { get; set; }
    }
}
