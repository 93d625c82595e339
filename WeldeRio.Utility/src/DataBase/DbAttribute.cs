/*
 * Defines three attributes that describe how a model class maps to a table: DbTableSetAttribute
 * goes on the class, and PrimaryKeyAttribute and FiledLengthAttribute go on its properties. They
 * only hold settings and do no work themselves. Each constructor fills one or two settings and
 * gives the rest fixed defaults. Callers can set further public properties and fields as named
 * arguments. Models in this program use them as [DbTableSetAttribute(1,
 * ObjectTypeOption.SystemTable)] on the class and [PrimaryKey] on one or more properties. All
 * three may be applied several times to any target and are not inherited by derived classes.
 */
using System;
using System.Linq;

namespace WeldeRio.Utility.DataBase
{
    #region 类属性

    /// <summary>
    /// 为表设置特性
    /// @version:1、新增(包括物理表名称);2、修改;
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public sealed class DbTableSetAttribute : Attribute
    {
        /// <summary>
        /// 表别名
        /// </summary>
        public string TableAlias { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        public int Versions { get; set; }
        /// <summary>
        /// 操作日志开关
        /// </summary>
        public bool RecordOperationLogStatus { get; set; }
        /// <summary>
        /// 表类型
        /// </summary>
        public ObjectTypeOption TableType { get; set; }

        /// <summary>
        /// 单表预计数据量
        /// </summary>
        public DBCountInOneTable CountInOneTable { get; set; }

        /// <summary>
        /// 表的拆分方式
        /// </summary>
        public DbTableSetType TableSetType { get; set; }

        /// <summary>
        /// 主从库模式
        /// </summary>
        public DbModeOption DbMode { get; set; }

        /// <summary>
        /// 连接方式
        /// </summary>
        public ConnectionType Connection { get; set; }

        /// <summary>
        /// Each single-option constructor sets Versions to 1 and TableType to DataTable. It leaves
        /// TableAlias null and the other option properties at their enum default, the value zero.
        /// </summary>
        public DbTableSetAttribute(DBCountInOneTable CountInOneTable)
        {
            this.Versions = 1;
            this.CountInOneTable = CountInOneTable;
            this.TableType = ObjectTypeOption.DataTable;
        }

        public DbTableSetAttribute(DbTableSetType TableSetType)
        {
            this.Versions = 1;
            this.TableSetType = TableSetType;
            this.TableType = ObjectTypeOption.DataTable;
        }

        public DbTableSetAttribute(DbModeOption DbMode)
        {
            this.Versions = 1;
            this.DbMode = DbMode;
            this.TableType = ObjectTypeOption.DataTable;
        }

        public DbTableSetAttribute(ConnectionType Connection)
        {
            this.Versions = 1;
            this.Connection = Connection;
            this.TableType = ObjectTypeOption.DataTable;
        }

        /// <summary>
        /// 创建表需要的参数
        /// </summary>
        /// <param name="TableAlias">表别名</param>
        public DbTableSetAttribute(string TableAlias)
        {
            this.Versions = 1;
            this.TableAlias = TableAlias;
            this.TableType = ObjectTypeOption.DataTable;
        }
        /// <summary>
        /// 创建表需要的参数
        /// </summary>
        /// <param name="Versions">版本号，每次变更，必须比老版本大2，才会引起表结构的变化</param>
        public DbTableSetAttribute(int Versions)
        {
            // The version is stored exactly as given, with no check of its range or sign, and
            // TableAlias stays null.
            this.Versions = Versions;
            this.TableType = ObjectTypeOption.DataTable;
        }

        /// <summary>
        /// 创建表需要的参数
        /// </summary>
        /// <param name="Versions">版本号，每次变更，必须比老版本大2，才会引起表结构的变化</param>
        /// <param name="TableType">表类型</param>
        public DbTableSetAttribute(int Versions, ObjectTypeOption TableType)
        {
            // Only this constructor and the three-argument one let the caller pick TableType; all
            // the others fix it to DataTable. SysKeyCountInFo uses this form with version 1 and
            // DictionayTable.
            this.Versions = Versions;
            this.TableType = TableType;
        }

        /// <summary>
        /// 创建表需要的参数
        /// </summary>
        /// <param name="TableAlias">表别名</param>
        /// <param name="Versions">版本号，每次变更，必须比老版本大2，才会引起表结构的变化</param>
        public DbTableSetAttribute(int Versions, string TableAlias)
        {
            this.Versions = Versions;
            this.TableAlias = TableAlias;
            this.TableType = ObjectTypeOption.DataTable;
        }

        /// <summary>
        /// 创建表需要的参数
        /// </summary>
        /// <param name="Versions">版本号，每次变更，必须比老版本大2，才会引起表结构的变化</param>
        /// <param name="TableAlias">表别名</param>
        /// <param name="TableType">表类型</param>
        public DbTableSetAttribute(int Versions, string TableAlias, ObjectTypeOption TableType)
        {
            // Even with all three common values set, CountInOneTable, TableSetType, DbMode and
            // Connection stay at their enum defaults unless they are given as named arguments.
            this.Versions = Versions;
            this.TableAlias = TableAlias;
            this.TableType = TableType;
        }
    }

    #endregion 类属性

    /// <summary>
    /// 为字段设置特性
    /// @version:1、新增(主键);2、修改;3、增加数据类型
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public sealed class PrimaryKeyAttribute : Attribute
    {
        /// <summary>
        /// 主键类型
        /// </summary>
        public PrimaryKeyGeneratedOption PrimaryKeyFieldType { get; set; }

        /// <summary>
        /// 标识种子
        /// </summary>
        public int IdentityScalar = 1;

        /// <summary>
        /// 标识增量
        /// </summary>
        public int IdentityIncrement = 1;
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public PrimaryKeyAttribute()
        {
            // With no argument the property is marked as a key but PrimaryKeyFieldType is None.
            // IdentityScalar and IdentityIncrement keep their initial 1 in both constructors; as
            // public fields they can be changed by name, e.g. [PrimaryKey(IdentityScalar = 100)].
            PrimaryKeyFieldType = PrimaryKeyGeneratedOption.None;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="PrimaryKeyFieldType">主键类型</param>
        public PrimaryKeyAttribute(PrimaryKeyGeneratedOption PrimaryKeyFieldType)
        {
            // Stores the given generation option as is and does not touch the identity seed or
            // increment, so both stay 1 unless named.
            this.PrimaryKeyFieldType = PrimaryKeyFieldType;
        }
    }

    /// <summary>
    /// 字段参数
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public sealed class FiledLengthAttribute : Attribute
    {
        /// <summary>
        /// 字段长度
        /// </summary>
        public int Length { get; set; }
        /// <summary>
        /// 字段精度
        /// </summary>
        public int Scale { get; set; }
        /// <summary>
        /// 字段类型
        /// </summary>
        public DbFieldType FieldType { get; set; }

        /// <summary>
        /// 设置Text或si等
        /// </summary>
        /// <param name="FileType"></param>
        public FiledLengthAttribute(DbFieldType FileType)
        {
            // Only the type is set here; Length and Scale stay 0.
            FieldType = FileType;
        }

        /// <summary>
        /// 构造参数
        /// </summary>
        /// <param name="length"></param>
        public FiledLengthAttribute(int length)
        {
            // A bare length implies NVARCHAR, so [FiledLength(50)] gives an NVARCHAR field of
            // length 50 with Scale 0.
            this.FieldType = DbFieldType.NVARCHAR;
            Length = length;
        }

        /// <summary>
        /// 构造参数
        /// </summary>
        /// <param name="length"></param>
        /// <param name="scale"></param>
        public FiledLengthAttribute(int length, int scale)
        {
            // This form also fixes the type to NVARCHAR. To pair a length and scale with another
            // type, set FieldType as a named argument.
            this.FieldType = DbFieldType.NVARCHAR;
            Length = length;
            Scale = scale;
        }
    }


}
