/*
 * Describes one configurable option of a function, attached to an option group through GroupID. It
 * carries an option type, title, remark, display order, a default value kept as a string, and an
 * integer range.
 */
namespace MineTec.CompanyModel
{
    using WeldeRio.Utility;
    using WeldeRio.Utility.DataBase;

    [DbTableSet(1)]
    public class FuncOptionInFo : TableTemplate
    {
        public FuncOptionInFo()
        {
            this.ID = string.Empty;
            this.GroupID = string.Empty;
            // New options default to the TrueOrFalse type, an empty DefaultValue and a range of 0
            // to 0.
            this.OptionType = FuncOptionTypeOption.TrueOrFalse;
            this.Title = string.Empty;
            this.Remark = string.Empty;
            this.DefaultValue = string.Empty;
            this.MaxValue = 0;
            this.MinValue = 0;
        }

        [Field(Name="ID", Order=1), PrimaryKey]
        public string ID { get; set; }

        [Field(Name="分组ID", Order=2)]
        public string GroupID { get; set; }

        [Field(Name="功能选项类型", Order=3)]
        public FuncOptionTypeOption OptionType { get; set; }

        [Field(Name="功能选项名称", Order=4)]
        public string Title { get; set; }

        [Field(Name="说明", Order=5)]
        public string Remark { get; set; }

        [Field(Name="显示顺序", Order=6)]
        public int OrderIndex { get; set; }

        [Field(Name="默认值", Order=7)]
        public string DefaultValue { get; set; }

        /// <summary>
        /// Nothing in this class relates MaxValue to MinValue or to DefaultValue, so callers must
        /// keep the three consistent.
        /// </summary>
        [Field(Name="最大值", Order=8)]
        public int MaxValue { get; set; }

        [Field(Name="最小值", Order=9)]
        public int MinValue { get; set; }
    }
}
