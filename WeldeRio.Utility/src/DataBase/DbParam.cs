/*
 * Provides a plain DbParameter that keeps each property in a backing field. It can be built as a
 * name/value pair and passed wherever DbParameter arrays are taken, such as DbTableSet's
 * Where-based overloads. No validation, conversion or type inference happens in any getter or
 * setter. The component-model attributes only affect designers and property editors, not runtime
 * behaviour.
 */
using System;
using System.Linq;
using System.Data.Common;
using System.Data;
using System.ComponentModel;

namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 定义数据库参数
    /// </summary>
    public class DbParam : DbParameter
    {
        /// <summary>
        /// Size starts at 0, and IsNullable and SourceColumnNullMapping start as false.
        /// </summary>
        private bool _IsNullable;
        private int _Size;
        private bool _SourceColumnNullMapping;
        private object _Value;
        /// <summary>
        /// A new parameter starts as a String input parameter bound to the current row version,
        /// with an empty name and source column and a null value.
        /// </summary>
        private DbType _DbType = DbType.String;
        private ParameterDirection _Direction = ParameterDirection.Input;
        private string _ParameterName = string.Empty;
        private string _SourceColumn = string.Empty;
        private DataRowVersion _SourceVersion = DataRowVersion.Current;

        /// <summary>
        /// 默认构造数据库参数
        /// </summary>
        public DbParam()
        {
        }
        /// <summary>
        /// 参数
        /// </summary>
        /// <param name="ParamName">参数名</param>
        /// <param name="ParamValue">参数值</param>
        public DbParam(string ParamName, object ParamValue)
        {
            // DbType is not inferred from ParamValue and stays String unless set afterwards. A
            // null value is stored as null, not converted to DBNull.Value, so any such conversion
            // is left to the code that consumes the parameter.
            this.ParameterName = ParamName;
            this.Value = ParamValue;
        }

        /// <summary>
        /// 数据库类型
        /// </summary>
        public override DbType DbType { get { return _DbType; } set { _DbType = value; } }

        /// <summary>
        /// 方向
        /// </summary>
        [DefaultValue(ParameterDirection.Input)]
        [RefreshProperties(RefreshProperties.All)]
        public override ParameterDirection Direction { get { return _Direction; } set { _Direction = value; } }

        /// <summary>
        /// 是否允许空
        /// </summary>
        [Browsable(false)]
        [DesignOnly(true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool IsNullable { get { return _IsNullable; } set { _IsNullable = value; } }


        /// <summary>
        /// 参数名
        /// </summary>
        [DefaultValue("")]
        public override string ParameterName { get { return _ParameterName; } set { _ParameterName = value; } }

        /// <summary>
        /// 参数尺寸
        /// </summary>
        public override int Size { get { return _Size; } set { _Size = value; } }

        /// <summary>
        /// 来源字段
        /// </summary>
        [DefaultValue("")]
        public override string SourceColumn { get { return _SourceColumn; } set { _SourceColumn = value; } }

        /// <summary>
        /// 来源空映射
        /// </summary>
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [RefreshProperties(RefreshProperties.All)]
        public override bool SourceColumnNullMapping { get { return _SourceColumnNullMapping; } set { _SourceColumnNullMapping = value; } }

        /// <summary>
        /// 数据版本
        /// </summary>
        [DefaultValue(DataRowVersion.Current)]
        public override DataRowVersion SourceVersion { get { return _SourceVersion; } set { _SourceVersion = value; } }

        /// <summary>
        /// 值
        /// </summary>
        [DefaultValue(null)]
        [RefreshProperties(RefreshProperties.All)]
        public override object Value { get { return _Value; } set { _Value = value; } }

        /// <summary>
        /// 参数重新映射
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override void ResetDbType()
        {
            // Resets to the same String default the field starts with, whatever the value's type.
            this.DbType = DbType.String;
        }
    }
}
