/*
 * Holds one table's metadata for the database layer: its name, alias, version, type and status,
 * its field definitions keyed by field name, the names of fields to drop, the primary-key and
 * default-value field lists, and the SQL text for creating, deleting and querying the table. The
 * class runs no SQL itself; it only carries values that other code fills in and reads back. The
 * constructor sets each string it touches to empty and gives each collection a new empty instance,
 * so callers can append to or concatenate those members without null checks.
 */
using System.Collections.Generic;
using System.Data;

namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 数据表参数模型
    /// </summary>
    public class TableParamModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public TableParamModel()
        {
            // Strings start empty rather than null, so code reading them can concatenate them or
            // test Length without guarding against null.
            Name = string.Empty;
            Alias = string.Empty;
            // Versions starts at 1, not 0, so a new model reads as a first-version table.
            Versions = 1;
            RecordOperationLogStatus = false;
            // The table kind and status start at the DataTable and Default members of their option
            // enums.
            TableType = ObjectTypeOption.DataTable;
            Status = ObjectStatusOption.Default;
            StatusMsg = string.Empty;
            DeleteTableSql = string.Empty;
            CreateTableSql = string.Empty;
            // Each collection is a new instance, so two models never share a field dictionary or
            // list unless a caller assigns the same object to both.
            Fields = new Dictionary<string, SysTableFieldInFo>();
            DropFieldNames = new List<string>();
            // InitStatus and UpdateStatus both start false, and nothing in this class changes
            // them, so they only become true when other code sets them.
            InitStatus = false;
            UpdateStatus = false;
            PrimaryKeyFields = new List<string>();
            DefaultValueFields = new List<string>();
            // IntegerFieldName is a string holding a field name, not a flag, and it is empty by
            // default.
            IntegerFieldName = string.Empty;
            AddQuerySQL = string.Empty;
            UpdateQuerySQL = string.Empty;
            DeleteQuerySQL = string.Empty;
            SelectQuerySQL = string.Empty;
            GetCountQuerySQL = string.Empty;
            FindQuerySQL = string.Empty;
        }

        /// <summary>
        /// 表名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 表别名
        /// </summary>
        public string Alias { get; set; }
        /// <summary>
        /// 表版本
        /// </summary>
        public int Versions { get; set; }
        /// <summary>
        /// 记录日志状态
        /// </summary>
        public bool RecordOperationLogStatus { get; set; }
        /// <summary>
        /// 表类型
        /// </summary>
        public ObjectTypeOption TableType { get; set; }
        /// <summary>
        /// 表状态
        /// </summary>
        public ObjectStatusOption Status { get; set; }
        /// <summary>
        /// 状态提示
        /// </summary>
        public string StatusMsg { get; set; }

        #region SQL语句
        /// <summary>
        /// The text to drop and to create the table; both start empty.
        /// </summary>
        public string DeleteTableSql { get; set; }
        public string CreateTableSql { get; set; }
        #endregion

        #region 字段集合
        /// <summary>
        /// 字段集合
        /// </summary>
        public Dictionary<string, SysTableFieldInFo> Fields { get; set; }
        /// <summary>
        /// 被丢弃的字段集合
        /// </summary>
        public List<string> DropFieldNames { get; set; }
        /// <summary>
        /// 是否初始化成功
        /// </summary>
        public bool InitStatus { get; set; }
        /// <summary>
        /// 是否已更新
        /// </summary>
        public bool UpdateStatus { get; set; }
        /// <summary>
        /// 主键集合
        /// </summary>
        public List<string> PrimaryKeyFields { get; set; }
        /// <summary>
        /// 默认值字段集合
        /// </summary>
        public List<string> DefaultValueFields { get; set; }
        /// <summary>
        /// 是否启用Id标识
        /// </summary>
        public string IntegerFieldName { get; set; }
        #endregion

        #region 表查询语句
        /// <summary>
        /// 添加
        /// </summary>
        public string AddQuerySQL { get; set; }
        /// <summary>
        /// 更新
        /// </summary>
        public string UpdateQuerySQL { get; set; }
        /// <summary>
        /// 删除
        /// </summary>
        public string DeleteQuerySQL { get; set; }
        /// <summary>
        /// 查询
        /// </summary>
        public string SelectQuerySQL { get; set; }
        /// <summary>
        /// 获取总记录
        /// </summary>
        public string GetCountQuerySQL { get; set; }
        /// <summary>
        /// 通过自增长获取数据
        /// </summary>
        public string FindQuerySQL { get; set; }
        /// <summary>
        /// 分页数据
        /// </summary>
        public string PagingQuerySQL { get; set; }
        #endregion

    }
}
