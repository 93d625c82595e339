/*
 * Moves data between typed collections and DataTables. Properties map to columns by name, with
 * FieldAttribute.Name as the caption on output and as an alternative column name on input.
 * MakeDataTable builds an empty table from a field definition model instead of from a type. Values
 * coming back from rows pass through ConvertEntity.ToType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace WeldeRio.Utility.ConvertEntity
{
    /// <summary>
    /// DataTable扩展
    /// </summary>
    public static class DataTableExtend
    {
        /// <summary>
        /// 集合转DataTable(列名为属性名，标题为字段名称)
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> List)
        {
            DataTable Table = new DataTable(typeof(T).Name);
            List<PropertyInfo> Infos = new List<PropertyInfo>();
            // Indexers are skipped because they cannot be read without arguments, and write-only
            // properties are skipped because they have no value to copy.
            foreach (PropertyInfo Info in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (Info.CanRead && Info.GetIndexParameters().Length == 0)
                {
                    // DataColumn does not accept Nullable<T>, so int? becomes an int column and
                    // nulls are stored as DBNull.
                    DataColumn Column = Table.Columns.Add(Info.Name, Nullable.GetUnderlyingType(Info.PropertyType) ?? Info.PropertyType);
                    FieldAttribute Field = (FieldAttribute)Attribute.GetCustomAttribute(Info, typeof(FieldAttribute));
                    if (Field != null && string.IsNullOrEmpty(Field.Name) == false)
                    {
                        Column.Caption = Field.Name;
                    }
                    Infos.Add(Info);
                }
            }
            // A null list still returns the table with its columns and no rows.
            if (List != null)
            {
                foreach (T Item in List)
                {
                    DataRow Row = Table.NewRow();
                    foreach (PropertyInfo Info in Infos)
                    {
                        Row[Info.Name] = Info.GetValue(Item, null) ?? DBNull.Value;
                    }
                    Table.Rows.Add(Row);
                }
            }
            return Table;
        }

        /// <summary>
        /// DataTable转实体集合(按属性名或字段名称匹配列)
        /// </summary>
        public static List<T> ToEntity<T>(this DataTable Table) where T : new()
        {
            List<T> Result = new List<T>();
            if (Table == null)
            {
                return Result;
            }
            foreach (DataRow Row in Table.Rows)
            {
                T Item = new T();
                foreach (PropertyInfo Info in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (Info.CanWrite == false)
                    {
                        continue;
                    }
                    string ColumnName = Info.Name;
                    // Property name first, then the attribute name as a fallback. A property with
                    // neither a matching column nor an attribute name keeps its default value.
                    if (Table.Columns.Contains(ColumnName) == false)
                    {
                        FieldAttribute Field = (FieldAttribute)Attribute.GetCustomAttribute(Info, typeof(FieldAttribute));
                        ColumnName = Field == null ? null : Field.Name;
                    }
                    // DBNull cells are skipped, so those properties keep whatever new T() gave
                    // them.
                    if (string.IsNullOrEmpty(ColumnName) || Table.Columns.Contains(ColumnName) == false || Row[ColumnName] == DBNull.Value)
                    {
                        continue;
                    }
                    // ToType throws on a value it cannot convert, and that ends the whole
                    // conversion.
                    Info.SetValue(Item, ConvertEntity.ToType(Row[ColumnName], Info.PropertyType), null);
                }
                Result.Add(Item);
            }
            return Result;
        }

        /// <summary>
        /// 按表定义生成DataTable(字段的不转换选项含NotToConvert时不生成该列)
        /// </summary>
        public static DataTable MakeDataTable(DataSetParamModel DataSetParam, NotToConvertOption NotToConvert)
        {
            DataTable Table = new DataTable(DataSetParam.Name);
            List<DataColumn> Keys = new List<DataColumn>();
            foreach (DataFieldParamModel Field in DataSetParam.Fields)
            {
                // Fields whose NotToConvert shares any flag with the argument get no column.
                if ((Field.NotToConvert & NotToConvert) != 0)
                {
                    continue;
                }
                // An empty or unresolved DataType name gives a string column. Enums are also
                // stored as strings, presumably by name.
                Type DataType = Type.GetType(Field.DataType ?? string.Empty) ?? typeof(string);
                if (DataType.IsEnum)
                {
                    DataType = typeof(string);
                }
                DataColumn Column = Table.Columns.Add(Field.Name, Nullable.GetUnderlyingType(DataType) ?? DataType);
                Column.Caption = Field.Caption;
                // Only primary-key fields can forbid nulls; every other column allows them
                // whatever Field.AllowDBNull says.
                Column.AllowDBNull = Field.AllowDBNull || Field.PrimaryKey == false;
                if (string.IsNullOrEmpty(Field.DefaultValue) == false)
                {
                    // The default text is converted to the column type; for example, "0" becomes 0
                    // for an int column. Text that cannot convert throws.
                    Column.DefaultValue = ConvertEntity.ToType(Field.DefaultValue, Column.DataType);
                }
                if (Field.PrimaryKey)
                {
                    Keys.Add(Column);
                }
            }
            // Several key fields form a compound key. With none, the key array is empty and the
            // table has no primary key.
            Table.PrimaryKey = Keys.ToArray();
            return Table;
        }
    }
}
