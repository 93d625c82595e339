/*
 * Plain data models describing a table by its name and its columns. Each column has a type,
 * caption, nullability, default value, primary-key, visibility and index flags. Each property
 * carries a Field attribute with the name and order it is labelled by, such as "Columns" for the
 * Fields list and "ColumnIndex" for Index.
 */
using System;
using System.Collections.Generic;

namespace WeldeRio.Utility
{
    /// <summary>
    /// DataSet类描述
    /// </summary>
    public class DataSetParamModel
    {
        public DataSetParamModel()
        {
            // A new table starts as "NewTable1" with an empty, non-null column list, so callers
            // can add columns without a null check.
            Name = "NewTable1";
            Fields = new List<DataFieldParamModel>();
        }

        /// <summary>
        /// 数据表名称
        /// </summary>
        [Field(Name = "Name", Order = 1)]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 表字段数据
        /// </summary>
        [Field(Name = "Columns", Order = 2)]
        public List<DataFieldParamModel> Fields
        {
            get;
            set;
        }
    }

    /// <summary>
    /// DataFiel类描述
    /// </summary>
    public class DataFieldParamModel
    {
        public DataFieldParamModel()
        {
            // String members start empty rather than null.
            Name = string.Empty;
            Caption = string.Empty;
            DataType = string.Empty;
            // FieldAttribute's constructors default AllowDBNull to true, but a column model
            // defaults to not allowing nulls.
            AllowDBNull = false;
            DefaultValue = string.Empty;
            PrimaryKey = false;
            // NotToConvert defaults to All, the same default FieldAttribute's first two
            // constructors use.
            NotToConvert = NotToConvertOption.All;
            // Index and Visible are not set here, so they keep their type defaults, 0 and false.
            IsIndex = false;
        }

        /// <summary>
        /// 列索引
        /// </summary>
        [Field(Name = "ColumnIndex", Order = 1)]
        public int Index
        {
            get;
            set;
        }

        /// <summary>
        /// 列名称
        /// </summary>
        [Field(Name = "Name", Order = 2)]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 列标题
        /// </summary>
        [Field(Name = "Caption", Order = 3)]
        public string Caption
        {
            get;
            set;
        }

        /// <summary>
        /// 存储的数据类型
        /// </summary>
        [Field(Name = "DataType", Order = 4)]
        public string DataType
        {
            get;
            set;
        }

        /// <summary>
        /// 是否允许为空值
        /// </summary>
        [Field(Name = "AllowDBNull", Order = 5)]
        public bool AllowDBNull
        {
            get;
            set;
        }
        /// <summary>
        /// 默认值
        /// </summary>
        [Field(Name = "DefaultValue", Order = 6)]
        public string DefaultValue
        {
            get;
            set;
        }

        /// <summary>
        /// 是否主键
        /// </summary>
        [Field(Name = "PrimaryKey", Order = 7)]
        public bool PrimaryKey
        {
            get;
            set;
        }

        /// <summary>
        /// 是否可见
        /// </summary>
        [Field(Name = "Visible", Order = 8)]
        public bool Visible
        {
            get;
            set;
        }


        /// <summary>
        /// 不进行默认值转换破坏的选项控制
        /// </summary>
        [Field(Name = "NotToConvert", Order = 9)]
        public NotToConvertOption NotToConvert
        {
            get;
            set;
        }

        /// <summary>
        /// 是否为索引
        /// </summary>
        [Field(Name = "是否为索引", Order = 10)]
        public bool IsIndex
        {
            get;
            set;
        }

    }
}
