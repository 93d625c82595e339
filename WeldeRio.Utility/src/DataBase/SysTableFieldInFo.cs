/*
 * Models one row of a system table that describes a column of another table. TableName and Name
 * both carry [PrimaryKey], so they form the row's key together. The class attribute marks it as a
 * SystemTable at version 1, and TickTime is inherited from TableTemplate. Every property except
 * Property carries a Field attribute with a display name and an order from 1 to 15. Property has
 * no Field attribute and holds the reflected PropertyInfo alongside the row.
 */
using WeldeRio.Utility;
using WeldeRio.Utility.DataBase;

namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 系统字段对象
    /// </summary>
    [DbTableSetAttribute(1, ObjectTypeOption.SystemTable)]
    public class SysTableFieldInFo : TableTemplate
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public SysTableFieldInFo()
        {
            // Strings start empty rather than null, except DefaultValue, which is set to null, and
            // ParamValue, which is left null. DbLength is not set here and stays 0.
            TableName = string.Empty;
            ID = 0;
            Name = string.Empty;
            Alias = string.Empty;
            DataType = string.Empty;
            DbType = string.Empty;
            AllowDBNull = false;
            DefaultValue = null;
            PrimaryKey = false;
            // A new column entry is visible, not indexed and not a key, and NotToConvert starts at
            // All.
            Visible = true;
            NotToConvert = NotToConvertOption.All;
            IsIndex = false;
            DbScale = 0;
            Property = null;
        }

        /// <summary>
        /// 表名
        /// </summary>
        [PrimaryKey]
        [Field(Name = "表名", Order = 1)]
        public string TableName { get; set; }
        /// <summary>
        /// 自增字段
        /// </summary>
        [Field(Name = "字段编号", Order = 2)]
        public int ID { get; set; }
        /// <summary>
        /// 字段名称
        /// </summary>
        [PrimaryKey]
        [Field(Name = "字段名", Order = 3)]
        public string Name { get; set; }
        /// <summary>
        /// 字段说明
        /// </summary>
        [Field(Name = "字段别名", Order = 4)]
        public string Alias { get; set; }
        /// <summary>
        /// 数据类型
        /// </summary>
        [Field(Name = "数据类型", Order = 5)]
        public string DataType { get; set; }
        /// <summary>
        /// 系统数据类型
        /// </summary>
        [Field(Name = "字段类型", Order = 6)]
        public string DbType { get; set; }
        /// <summary>
        /// 数据长度
        /// </summary>
        [Field(Name = "字段长度", Order = 7)]
        public int DbLength { get; set; }
        /// <summary>
        /// 是否可空
        /// </summary>
        [Field(Name = "允许为空", Order = 8)]
        public bool AllowDBNull { get; set; }
        /// <summary>
        /// 默认值
        /// </summary>
        [Field(Name = "默认值", Order = 9)]
        public string DefaultValue { get; set; }
        /// <summary>
        /// 是否主键
        /// </summary>
        [Field(Name = "主键", Order = 10)]
        public bool PrimaryKey { get; set; }
        /// <summary>
        /// 是否显示
        /// </summary>
        [Field(Name = "显示", Order = 11)]
        public bool Visible { get; set; }
        /// <summary>
        /// 扩展参数
        /// </summary>
        [Field(Name = "扩展参数", Order = 12)]
        public string ParamValue { get; set; }
        /// <summary>
        /// 不转换属性枚举
        /// </summary>
        [Field(Name = "不转换参数", Order = 13)]
        public NotToConvertOption NotToConvert { get; set; }
        /// <summary>
        /// 是否索引
        /// </summary>
        [Field(Name = "索引", Order = 14)]
        public bool IsIndex { get; set; }
        /// <summary>
        /// 数据精度
        /// </summary>
        [Field(Name = "经度", Order = 15)]
        public int DbScale { get; set; }
        /// <summary>
        /// 属性
        /// </summary>
        public System.Reflection.PropertyInfo Property { get; set; }
    }
}
