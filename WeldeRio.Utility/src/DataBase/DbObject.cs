using System;
using System.Data.Common;

namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 表对象
    /// </summary>
    public class DbObjectModel
    {
        /// <summary>
        /// 表名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 数据库对象类型
        /// </summary>
        public DbObjectTypeOption ObjectType { get; set; }
    }
    /// <summary>
    /// 数据表锁
    /// </summary>
    public class DbLockModel
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public DbLockModel()
        {
            Status = false;
            QueryType = SQLQueryType.SELECT;
        }
        /// <summary>
        /// 表操作状态
        /// </summary>
        [Field(Name = "操作状态", Order = 1)]
        public bool Status { get; set; }
        /// <summary>
        /// 表操作类型
        /// </summary>
        [Field(Name = "操作方式", Order = 2)]
        public SQLQueryType QueryType { get; set; }
    }

    /// <summary>
    /// 执行非查询需要的参数
    /// </summary>
    public class SQLExecuteNonQueryModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SQLExecuteNonQueryModel()
        {
            Parameters = null;
            TickTime = 0;
        }

        /// <summary>
        /// Sql类型
        /// </summary>
        public SQLQueryType QueryType { get; set; }
        /// <summary>
        /// Sql语句
        /// </summary>
        public string CommandText { get; set; }
        /// <summary>
        /// Sql参数
        /// </summary>
        public DbParameter[] Parameters { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public long TickTime { get; set; }
    }

    /// <summary>
    /// 表操作日志
    /// </summary>
    public class TableOperationLogModel
    {
        /// <summary>
        /// 表名
        /// </summary>
        [Field(Name = "TableName", Order = 1)]
        public string TableName { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        [Field(Name = "OperationType", Order = 2)]
        public DataOperationType OperationType { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        [Field(Name = "OperationTime", Order = 3)]
        public DateTime OperationTime { get; set; }
        /// <summary>
        /// 字段值
        /// </summary>
        [Field(Name = "FieldValue", Order = 5)]
        public string FieldValue { get; set; }
        /// <summary>
        /// Sql语句
        /// </summary>
        [Field(Name = "CommandText", Order = 6)]
        public string CommandText { get; set; }
    }
}
