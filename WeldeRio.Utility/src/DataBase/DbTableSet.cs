/*
 * Wraps one database table whose rows map to entity type T, offering insert, update, delete,
 * cached reads, paging, counting and key generation over a shared IDataBase. The constructor
 * settles the table name, and Init either reuses table metadata already held in
 * DataBase.AppTableParamInFos or builds it from T's properties and optional DbTableSetAttribute,
 * then has DataBase generate the SQL statements. Every operation checks TableStatus first, so a
 * table whose metadata or SQL could not be built does nothing and returns false, 0 or null. Most
 * writes are handed to DataBase.AddQuerySQLList under the table name, and SaveChanges passes that
 * name to DataBase.SaveChanges. Reads go through a per-instance list, CacheTableData, which is
 * reloaded whenever it is null or DataBase reports the table's change flag as set. Exceptions are
 * caught in each method and passed to MyException.Record rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Text;
using WeldeRio.Utility.ConvertEntity;

namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// T must be a reference type with a parameterless constructor; DataBase.ExecuteReader&lt;T&gt;
    /// and ToDbValue&lt;T&gt; are called with it.
    /// </summary>
    public class DbTableSet<T> where T : class, new()
    {
        #region 属性
        /// <summary>
        /// 数据库
        /// </summary>
        protected IDataBase DataBase { get; set; }
        /// <summary>
        /// 表格名称
        /// </summary>
        public string TableName
        {
            get 
            {
                // TableParam is set in both constructors, so the empty-string fallback only
                // applies if it is later set to null.
                if (TableParam != null)
                {
                    return TableParam.Name;
                }
                return "";
            }
        }
        /// <summary>
        /// 表格参数
        /// </summary>
        internal TableParamModel TableParam { get; set; }
        /// <summary>
        /// 表格状态
        /// </summary>
        public Boolean TableStatus { get; internal set; }
        /// <summary>
        /// 缓存的表格数据
        /// </summary>
        protected List<T> CacheTableData { get; set; }
        /// <summary>
        /// 表格状态
        /// </summary>
        public string TableStatusMsg { get; internal set; }
        #endregion
        #region 方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="DataBase"></param>
        public DbTableSet(IDataBase DataBase)
        {
            // DataBase must be set before Init runs, because Init reads and writes its
            // AppTableParamInFos dictionary.
            this.DataBase = DataBase;
            TableParam = new TableParamModel();
            // Default name is the entity type's name plus IDataBase.TableNamePluralValue, a static
            // value shared by every table set.
            TableParam.Name = typeof(T).Name + IDataBase.TableNamePluralValue;    
            Init();
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="DataBase"></param>
        /// <param name="TableName"></param>
        public DbTableSet(IDataBase DataBase, string TableName)
        {
            this.DataBase = DataBase;
            TableParam = new TableParamModel();
            // A null or empty name falls back to the same default the one-argument constructor
            // uses.
            if (string.IsNullOrEmpty(TableName))
            {
                TableParam.Name = typeof(T).Name + IDataBase.TableNamePluralValue;
            }
            else
            {
                TableParam.Name = TableName;
            }
            // Init can leave TableStatus false; callers should check TableStatus or TableStatusMsg
            // after construction.
            Init();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init() 
        {
            try
            {
                // Metadata is cached per table name, so a second DbTableSet with the same name
                // skips the attribute reading and SQL generation and takes the stored TableParam
                // instead.
                if (!this.DataBase.AppTableParamInFos.ContainsKey(TableParam.Name))
                {
                    // Settings from DbTableSetAttribute are used only when T carries that
                    // attribute; otherwise fixed defaults apply (version 1, no operation log,
                    // DataTable type).
                    if (typeof(T).GetCustomAttribute(typeof(DbTableSetAttribute)) != null)
                    {
                        DbTableSetAttribute DbTableSetInfo = (DbTableSetAttribute)typeof(T).GetCustomAttribute(typeof(DbTableSetAttribute));
                        if (!string.IsNullOrEmpty(DbTableSetInfo.TableAlias))
                        {
                            TableParam.Alias = DbTableSetInfo.TableAlias;
                        }
                        else
                        {
                            // TableName here is the property, which reads TableParam.Name already
                            // set by the constructor, so the alias falls back to the table name.
                            TableParam.Alias = TableName;
                        }
                        TableParam.Versions = DbTableSetInfo.Versions;
                        TableParam.RecordOperationLogStatus = DbTableSetInfo.RecordOperationLogStatus;
                        TableParam.TableType = DbTableSetInfo.TableType;
                    }
                    else
                    {
                        TableParam.Alias = TableName;
                        TableParam.Versions = 1;
                        TableParam.RecordOperationLogStatus = false;
                        TableParam.TableType = ObjectTypeOption.DataTable;
                    }
                    // Fields are taken from T's type, keyed by field name; Add, Update, Remove and
                    // Find all look up fields and properties through this dictionary.
                    TableParam.Fields = IDataBase.EntityTypeToFields(typeof(T));
                    // The metadata is stored in the shared dictionary only when both
                    // MakeTableParam and MakeTableQuerySQL return true; on either failure
                    // TableStatus stays false and TableStatusMsg holds the reason.
                    if (this.DataBase.MakeTableParam(TableParam))
                    {
                        if (this.DataBase.MakeTableQuerySQL(TableParam))
                        {
                            this.DataBase.AppTableParamInFos.Add(TableParam.Name, TableParam);
                            TableStatus = true;
                        }
                        else
                        {
                            TableStatusMsg = "生成表执行语句失败";
                        }
                        
                    }
                    else
                    {
                        TableStatusMsg = "生成表参数失败";
                    }
                }
                else
                {
                    // The stored TableParam replaces the one built in the constructor, so all sets
                    // for this name share one metadata object.
                    TableParam = this.DataBase.AppTableParamInFos[TableParam.Name];
                    TableStatus = true;
                }

                // Registration with DataBase happens on both branches, including when building the
                // metadata failed; it is skipped only if an exception was thrown earlier.
                this.DataBase.AddCacheDbTableSet<T>(this);
            }
            catch(Exception ex)
            {
                // Any exception leaves TableStatus false, which turns every later operation into a
                // no-op.
                MyException.Record(ex);
            }
        }
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="Item"></param>
        /// <returns></returns>
        public virtual Boolean Add(T Item)
        {
            // Returns false for a null item or a table that is not ready; otherwise the result
            // comes from whichever of the two insert paths below is taken.
            Boolean _TempValue = false;
            try
            {
                if (Item != null)
                {
                    if (TableStatus)
                    {
                        List<DbParameter> Parameters = new List<DbParameter>();
                        PropertyInfo IntergerProperty = null;
                        // Parameters are built for every field except those in DefaultValueFields,
                        // which are left for the database to fill; the integer key field is also
                        // left out and its property remembered instead.
                        foreach (KeyValuePair<string, SysTableFieldInFo> Field in TableParam.Fields)
                        {
                            //如果该字段不是默认值，则将其转换为SQL参数
                            if (!TableParam.DefaultValueFields.Contains(Field.Key))
                            {
                                //判断是否为整形，是则无须提供参数
                                if (!string.IsNullOrEmpty(TableParam.IntegerFieldName) && TableParam.IntegerFieldName.Equals(Field.Key))
                                {
                                    IntergerProperty = Field.Value.Property;
                                }
                                else
                                {
                                    Parameters.Add(DataBase.ToDbValue<T>(Item, Field.Value));
                                }
                            }
                        }
                        // The array is built once and used by whichever insert path follows.
                        var QueryParameters = Parameters.ToArray();
                        // With an integer key field the insert runs at once through
                        // ExecuteNonQuery instead of going through AddQuerySQLList, so it happens
                        // before SaveChanges is called.
                        if (IntergerProperty != null)
                        {
                            //执行SQL语句
                            int WriteRows = DataBase.ExecuteNonQuery(TableParam.AddQuerySQL, QueryParameters);
                            //将该对象的主键值设置为第一次存储生成的序列值
                            IntergerProperty.SetValue(Item, WriteRows, null);
                            // The direct insert has already changed the table, so the change flag
                            // is set and the next Get reloads instead of serving the old cache.
                            DataBase.SetTableDataChangeStatus(TableName, true);
                            _TempValue = true;
                        }
                        else
                        {
                            // Without an integer key field the INSERT is handed to AddQuerySQLList
                            // under this table's name, and the result reports only that hand-off.
                            SQLExecuteNonQueryModel SQLModel = new SQLExecuteNonQueryModel();
                            SQLModel.QueryType = SQLQueryType.INSERT;
                            SQLModel.CommandText = TableParam.AddQuerySQL;
                            if (QueryParameters != null)
                            {
                                SQLModel.Parameters = QueryParameters;
                            }
                            _TempValue = DataBase.AddQuerySQLList(TableName, SQLModel);
                        }
                        // Logged for both insert paths; RecordOperationLog writes nothing unless
                        // the table's RecordOperationLogStatus is on.
                        RecordOperationLog(DataOperationType.Create, Item, string.Empty);
                    }
                }
            }
            catch(Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            return _TempValue;
        }
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="ItemList"></param>
        /// <returns></returns>
        public virtual Boolean Add(List<T> ItemList)
        {
            // True only if the list is non-null, the table is ready and every single Add returned
            // true; an empty list gives true. Items after a failed one are still attempted.
            Boolean _TempValue = false;
            try
            {
                if (ItemList != null)
                {
                    if (TableStatus)
                    {
                        _TempValue = true;
                        foreach (T Item in ItemList)
                        {
                            if (!Add(Item))
                            {
                                _TempValue = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            return _TempValue;
        }
        /// <summary>
        /// 执行Update语句，更新表中的数据
        /// </summary>
        /// <param name="Item"></param>
        public virtual Boolean Update(T Item)
        {
            Boolean _TempValue = false;
            try
            {
                if (Item != null)
                {
                    if (TableStatus)
                    {
                        // Unlike Add, every field is turned into a parameter, including key and
                        // default-value fields, for TableParam.UpdateQuerySQL.
                        var Parameters = new List<DbParameter>();
                        foreach(KeyValuePair<string,SysTableFieldInFo> Field in TableParam.Fields)
                        {
                            Parameters.Add(DataBase.ToDbValue(Item, Field.Value));
                        }
                        SQLExecuteNonQueryModel SQLModel = new SQLExecuteNonQueryModel();
                        SQLModel.QueryType = SQLQueryType.UPDATE;
                        SQLModel.CommandText = TableParam.UpdateQuerySQL;
                        // Parameters is never null here, so the array is always assigned.
                        if (Parameters != null)
                        {
                            SQLModel.Parameters = Parameters.ToArray();
                        }
                        // The statement goes to AddQuerySQLList keyed by table name; nothing runs
                        // against the database in this method.
                        _TempValue = DataBase.AddQuerySQLList(TableName, SQLModel);
                        RecordOperationLog(DataOperationType.Update, Item, string.Empty);   
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            return _TempValue;
        }
        /// <summary>
        /// 执行Update语句，更新表中的数据
        /// </summary>
        /// <param name="ItemList"></param>
        public virtual Boolean Update(List<T> ItemList)
        {
            // Each item goes through Update(T), but its result is not inspected, so true only
            // means the list was non-null and the table was ready.
            Boolean _TempValue = false;
            try
            {
                if (ItemList != null)
                {
                    if (TableStatus)
                    {
                        foreach (T Item in ItemList)
                        {
                            Update(Item);
                        }
                        _TempValue = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            return _TempValue;
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="SetValue"></param>
        /// <param name="Where"></param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        public virtual Boolean Update(String SetValue, string Where, params DbParameter[] Parameters)
        {
            // Builds "UPDATE <table> SET ... [WHERE ...]" from caller-supplied text; an empty
            // SetValue makes the method return false without doing anything.
            Boolean _TempValue = false;
            try
            {
                if (TableStatus)
                {
                    if (!string.IsNullOrEmpty(SetValue))
                    {
                        StringBuilder SQL = new StringBuilder();
                        SQL.Append("UPDATE ");
                        SQL.Append(TableName);
                        // The SET keyword is checked case-insensitively. Example: "Name = @N"
                        // becomes " SET Name = @N", giving "UPDATE Users  SET Name = @N"; a value
                        // already starting with "set " is used as given.
                        if (!SetValue.Trim().ToLower().StartsWith("set "))
                        {
                            SetValue = " SET " + SetValue.Trim();
                        }

                        SQL.Append(" " + SetValue.Trim());
                        // SetWhere adds " WHERE " unless the text already starts with WHERE, ORDER
                        // BY or GROUP BY; null or blank text adds nothing, so every row is
                        // updated.
                        Where = SetWhere(Where);
                        SQL.Append(Where);
                        SQLExecuteNonQueryModel SQLModel = new SQLExecuteNonQueryModel();
                        SQLModel.QueryType = SQLQueryType.UPDATE;
                        SQLModel.CommandText = SQL.ToString();
                        if (Parameters != null)
                        {
                            SQLModel.Parameters = Parameters;
                        }
                        _TempValue = DataBase.AddQuerySQLList(TableName, SQLModel);
                        // Calling with no parameters gives an empty params array, not null, so
                        // this log entry is written only when a caller passes null explicitly.
                        if (Parameters == null)
                        {
                            RecordOperationLog(DataOperationType.Update, null, SQL.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            return _TempValue;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        public virtual Boolean Remove()
        {
            // Deletes every row of the table: the statement is "DELETE FROM <table>" with no
            // condition and no parameters.
            Boolean _TempValue = false;
            try
            {
                if (TableStatus)
                {
                    var Parameters = new List<DbParameter>();
                    StringBuilder SQL = new StringBuilder();
                    SQL.Append("DELETE FROM ");
                    SQL.Append(TableName);
                    SQLExecuteNonQueryModel SQLModel = new SQLExecuteNonQueryModel();
                    SQLModel.QueryType = SQLQueryType.DELETE;
                    SQLModel.CommandText = SQL.ToString();
                    if (Parameters != null)
                    {
                        SQLModel.Parameters = Parameters.ToArray();
                    }
                    _TempValue = DataBase.AddQuerySQLList(TableName, SQLModel);
                    // The log call has no item and no command text, so RecordOperationLog writes
                    // nothing for this delete.
                    RecordOperationLog(DataOperationType.Delete, null, string.Empty);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            return _TempValue;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Item"></param>
        /// <returns></returns>
        public virtual Boolean Remove(T Item)
        {
            // Deletes one row by primary key: TableParam.DeleteQuerySQL gets one parameter per
            // PrimaryKeyFields entry, in that list's order, taken from the item.
            Boolean _TempValue = false;
            try
            {
                if (Item != null)
                {
                    if (TableStatus)
                    {
                        var Parameters = new List<DbParameter>();
                        StringBuilder SQL = new StringBuilder();
                        SQL.Append(TableParam.DeleteQuerySQL);
                        foreach (String Field in TableParam.PrimaryKeyFields)
                        {
                            // Key names that do not appear in Fields are skipped, so fewer
                            // parameters than keys can be produced.
                            if (TableParam.Fields.ContainsKey(Field))
                            {
                                Parameters.Add(DataBase.ToDbValue(Item, TableParam.Fields[Field]));
                            }
                        }
                        SQLExecuteNonQueryModel SQLModel = new SQLExecuteNonQueryModel();
                        SQLModel.QueryType = SQLQueryType.DELETE;
                        SQLModel.CommandText = SQL.ToString();
                        if (Parameters != null)
                        {
                            SQLModel.Parameters = Parameters.ToArray();
                        }
                        _TempValue = DataBase.AddQuerySQLList(TableName, SQLModel);
                        RecordOperationLog(DataOperationType.Delete, Item, string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            return _TempValue;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ItemList"></param>
        /// <returns></returns>
        public virtual Boolean Remove(List<T> ItemList)
        {
            // Each item goes through Remove(T), and its result is ignored; true means only that
            // the list was non-null and the table was ready.
            Boolean _TempValue = false;
            try
            {
                if (ItemList != null)
                {
                    if (TableStatus)
                    {
                        foreach (T Item in ItemList)
                        {
                            Remove(Item);
                        }
                        _TempValue = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            return _TempValue;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Predicate">条件</param>
        /// <returns></returns>
        public virtual Int32 Remove(Predicate<T> Predicate)
        {
            // Matches are found in the cached rows, not by SQL, and each is deleted by primary
            // key; the count is the number of Remove(T) calls that returned true, not rows
            // actually deleted.
            int _TempValue = 0;
            try
            {
                if (TableStatus)
                {
                    // Get refreshes CacheTableData if it is missing or the change flag is set, so
                    // the predicate runs against current data.
                    Get();
                    List<T> Datas = CacheTableData.FindAll(Predicate);
                    foreach (var Item in Datas)
                    {
                        if (Remove(Item))
                        {
                            _TempValue += 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            return _TempValue;
        }
        /// <summary>
        /// 执行Deldete语句，删除表中的数据
        /// </summary>
        /// <param name="Where">条件（不含WHERE）</param>
        /// <param name="Parameters">参数（若条件包含参数内容，则自行添加参数）</param>
        public virtual Boolean Remove(string Where, params DbParameter[] Parameters)
        {
            // Builds "DELETE FROM <table>" plus the formatted condition; a null or blank Where
            // deletes every row.
            Boolean _TempValue = false;
            try
            {
                if (TableStatus)
                {
                    StringBuilder SQL = new StringBuilder();
                    SQL.Append("DELETE FROM ");
                    SQL.Append(TableName);
                    Where = SetWhere(Where);
                    SQL.Append(Where);
                    SQLExecuteNonQueryModel SQLModel = new SQLExecuteNonQueryModel();
                    SQLModel.QueryType = SQLQueryType.DELETE;
                    SQLModel.CommandText = SQL.ToString();
                    if (Parameters != null)
                    {
                        SQLModel.Parameters = Parameters;
                    }
                    _TempValue = DataBase.AddQuerySQLList(TableName, SQLModel);
                    // The full SQL text is logged, including the condition, but not the parameter
                    // values.
                    RecordOperationLog(DataOperationType.Delete, null, SQL.ToString());
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            return _TempValue;
        }
        /// <summary>
        /// 从表格中获取数据
        /// </summary>
        public virtual List<T> Get()
        {
            // Returns the shared cached list itself, not a copy; callers changing it change what
            // later Get, Find and the indexer see. Returns null if the table is not ready and
            // nothing was loaded.
            try
            {
                if (TableStatus)
                {
                    //判断是否有缓存表格数据
                    if (CacheTableData == null || DataBase.GetTableDataChangeStatus(TableName))
                    {
                        // The whole table is read with SelectQuerySQL and no parameters; the
                        // change flag is then cleared so later calls reuse this list until
                        // something sets it again.
                        CacheTableData = DataBase.ExecuteReader<T>(TableParam.SelectQuerySQL, null);
                        DataBase.SetTableDataChangeStatus(TableName, false);
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            return CacheTableData;
        }
        /// <summary>
        /// 从表格中获取数据（可单个获取也可批量获取）
        /// </summary>
        public virtual List<T> Get(Predicate<T> Predicate)
        {
            // Filters the cached table in memory; if loading failed and CacheTableData is still
            // null, FindAll throws, the exception is recorded and null is returned.
            List<T> Datas = null;
            try
            {
                if (TableStatus)
                {
                    Get();
                    Datas = CacheTableData.FindAll(Predicate);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            return Datas;
        }
        /// <summary>
        /// 从表格中获取数据（可单个获取也可批量获取）
        /// </summary>
        public virtual List<T> Get(string Where, params DbParameter[] Parameters)
        {
            // A non-empty Where goes straight to the database and bypasses the cache, returning a
            // new list; an empty one returns the cached full table.
            List<T> Datas = null;
            try
            {
                if (TableStatus)
                {
                    if (!string.IsNullOrEmpty(Where))
                    {
                        StringBuilder SQL = new StringBuilder();
                        SQL.Append(TableParam.SelectQuerySQL);
                        Where = SetWhere(Where);
                        SQL.Append(Where);
                        Datas = DataBase.ExecuteReader<T>(SQL.ToString(), Parameters);
                    }
                    else
                    {
                        Datas = Get();
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            return Datas;
        }
        /// <summary>
        /// 从表格中获取数据（分页获取方式）
        /// </summary>
        /// <param name="Where">多个Where条件（不含WHERE）</param>
        /// <param name="PageIndex">页码：1开始（0即第1页）</param>
        /// <param name="PageSize">每页的数量</param>
        /// <param name="Parameters">参数（若条件包含参数内容，则自行添加参数）</param>
        /// <returns>多个对象</returns>
        public virtual List<T> Paging(string Where, int PageIndex, int PageSize, params DbParameter[] Parameters)
        {
            // PageIndex is 1-based, and 0 is also treated as the first page. Example: PageIndex 3,
            // PageSize 20 becomes 2, offset 40; PageIndex 0 and 1 both give offset 0.
            List<T> Datas = null;
            try
            {
                if (TableStatus)
                {
                    string SQL = TableParam.PagingQuerySQL;
                    Where = SetWhere(Where);
                    if (PageIndex > 0)
                    {
                        PageIndex--;
                    }
                    // PagingQuerySQL is a format template: {0} receives the page size, {1} the row
                    // offset and {2} the formatted condition.
                    SQL = string.Format(SQL, PageSize, (PageIndex * PageSize).ToString(), Where);
                    // If the formatted statement equals the plain select statement, the cached
                    // full table is returned instead of running a query.
                    if (!TableParam.SelectQuerySQL.Equals(SQL.ToString() ))
                    {
                        Datas = DataBase.ExecuteReader<T>(SQL.ToString(), Parameters);
                    }
                    else
                    {
                        Datas = Get();
                    }
                }
            }
            catch(Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);  
            }
            return Datas;
        }
        /// <summary>
        /// 获取表格中总条数
        /// </summary>
        /// <returns></returns>
        public virtual Int32 GetCount() 
        {
            // Returns 0 when the table is not ready or no row comes back, and -1 when an exception
            // occurs.
            int _TempValue = 0;
            try
            {
                if (TableStatus)
                {
                    //判断是否有缓存表格数据
                    if (CacheTableData == null || DataBase.GetTableDataChangeStatus(TableName))
                    {
                        System.Data.DataTable _Temp = DataBase.ExecuteReader(TableParam.GetCountQuerySQL, TableName, null);
                        if (_Temp != null && _Temp.Rows.Count > 0)
                        {
                            // The count query must return its value in a column named "Num".
                            _TempValue = Convert.ToInt32(_Temp.Rows[0]["Num"]);
                        }
                    }
                    else
                    {
                        Get();
                        _TempValue = CacheTableData.Count;
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
                _TempValue = -1;
            }
            return _TempValue;
        }
        /// <summary>
        /// 获取表格中总条数
        /// </summary>
        /// <returns></returns>
        public virtual Int32 GetCount(string Where, params DbParameter[] Parameters)
        {
            // A blank condition falls back to GetCount(), which may answer from the cache; a
            // non-blank one always runs GetCountQuerySQL plus the condition against the database.
            int _TempValue = 0;
            try
            {
                if (TableStatus)
                {
                    if (!string.IsNullOrEmpty(Where.Trim()))
                    {
                        StringBuilder SQL = new StringBuilder();
                        SQL.Append(TableParam.GetCountQuerySQL);
                        Where = SetWhere(Where);
                        SQL.Append(Where);
                        System.Data.DataTable _Temp = DataBase.ExecuteReader(SQL.ToString(), TableName, Parameters);
                        if (_Temp != null && _Temp.Rows.Count > 0)
                        {
                            _TempValue = Convert.ToInt32(_Temp.Rows[0]["Num"]);
                        }
                    }
                    else
                    {
                        _TempValue = GetCount();
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
                _TempValue = -1;
            }
            return _TempValue;
        }
        /// <summary>
        /// 查找指定满足条件的对象
        /// </summary>
        /// <param name="Item"></param>
        /// <returns></returns>
        public virtual T Find(T Item)
        {
            // Finds the row whose primary key values equal those of Item; only the key fields of
            // Item need to be filled in. Returns null if none matches or the table is not ready.
            T Data = default(T);
            try
            {
                if (TableStatus)
                {
                    if (Item != null)
                    {
                        //判断是否有缓存表格数据
                        if (CacheTableData == null || DataBase.GetTableDataChangeStatus(TableName))
                        {
                            var Parameters = new List<DbParameter>();
                            foreach (String Field in TableParam.PrimaryKeyFields)
                            {
                                if (TableParam.Fields.ContainsKey(Field))
                                {
                                    Parameters.Add(DataBase.ToDbValue(Item, TableParam.Fields[Field]));
                                }
                            }
                            List<T> Datas = DataBase.ExecuteReader<T>(TableParam.FindQuerySQL, Parameters.ToArray());
                            if (Datas != null && Datas.Count > 0)
                            {
                                Data = Datas[0];
                            }
                        }
                        else
                        {
                            // With a current cache the match is done in memory by comparing each
                            // key property with Equals, so value types compare by value and
                            // strings by content.
                            Predicate<T> Predicate = @where =>
                            {
                                foreach (String Field in TableParam.PrimaryKeyFields)
                                {
                                    // Key fields absent from Fields or without a Property are
                                    // ignored; if none remain, the predicate is true for every row
                                    // and the first cached row is returned.
                                    if (TableParam.Fields.ContainsKey(Field) && TableParam.Fields[Field].Property != null)
                                    {
                                        if (!TableParam.Fields[Field].Property.GetValue(Item, null).Equals(TableParam.Fields[Field].Property.GetValue(@where, null)))
                                        {
                                            return false;
                                        }
                                    }
                                }
                                return true;
                            };
                            Data = CacheTableData.Find(Predicate);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            return Data;
        }
        /// <summary>
        /// 查找指定满足条件的对象
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public virtual T Find(Predicate<T> predicate)
        {
            // Always loads or refreshes the cache first and returns the first match in it, or
            // null.
            T Data = null;
            try
            {
                if (TableStatus)
                {
                    Get();
                    Data = CacheTableData.Find(predicate);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            return Data;
        }
        /// <summary>
        /// 提交当前表格数据中的变更
        /// </summary>
        public virtual Int32 SaveChanges() 
        {
            // Returns whatever DataBase.SaveChanges reports for this table's name.
            return DataBase.SaveChanges(TableName);   
        }
        /// <summary>
        /// 设置Where参数的格式
        /// </summary>
        /// <param name="Where"></param>
        /// <returns></returns>
        protected string SetWhere(string Where)
        {
            // Null, empty or whitespace-only text is returned unchanged, so callers appending it
            // add nothing or only blanks.
            if (!string.IsNullOrWhiteSpace(Where))
            {
                // The check ignores case and leading blanks. Example: "Id = @Id" becomes " WHERE
                // Id = @Id", while "  order by Name" becomes " order by Name" with its own casing
                // kept.
                if (!Where.ToUpper().TrimStart().StartsWith("ORDER BY") && !Where.ToUpper().TrimStart().StartsWith("GROUP BY") && !Where.ToUpper().TrimStart().StartsWith("WHERE"))
                {
                    Where = " WHERE " + Where;
                }
                else
                {
                    Where = " " + Where.Trim();
                }
            }
            return Where;
        }
        /// <summary>
        /// 生成一个新的标记（主键）
        /// </summary>
        /// <param name="SuperiorKey"></param>
        /// <returns></returns>
        public Int64 MakeNewKey(string SuperiorKey = "")
        {
            // The key is produced by DataBase.MakeNewKey for this table name and the optional
            // SuperiorKey; this class adds no logic of its own.
            return DataBase.MakeNewKey(TableName, SuperiorKey);
        }
        /// <summary>
        /// 生成一个新的编码
        /// </summary>
        /// <param name="PositionValue">位置值</param>
        /// <param name="Length">长度</param>
        /// <param name="SuperiorKey"></param>
        /// <returns></returns>
        public String MakeNewCode(char PositionValue = '0', int Length = 4, string SuperiorKey = "")
        {
            // Returns an empty string if key generation or formatting throws.
            string Key = string.Empty;
            try
            {
                Key = MakeNewKey(SuperiorKey).ToString();
                // The key's decimal text, the fill character and the length are passed to
                // ConvertUtil.CoveringPositionStart.
                Key = ConvertUtil.CoveringPositionStart(Key, PositionValue, Length);
            }catch(Exception ex)
            {
                MyException.Record(ex);
            }
            return Key;
        }
        /// <summary>
        /// 记录操作日志
        /// </summary>
        /// <param name="OperationType"></param>
        /// <param name="Item"></param>
        /// <param name="CommandText"></param>
        protected void RecordOperationLog(DataOperationType OperationType, T Item, string CommandText)
        {
            try
            {
                // Nothing is logged when there is neither an item nor command text, as with
                // Remove() and the item-based Update and Remove when Item is null.
                if (Item != null || !string.IsNullOrEmpty(CommandText))
                {
                    // Logging depends on RecordOperationLogStatus from TableParam, which is false
                    // unless DbTableSetAttribute turns it on.
                    if (TableParam.RecordOperationLogStatus)
                    {
                        TableOperationLogModel LogModel = new TableOperationLogModel();
                        LogModel.OperationTime = DateTime.Now;
                        LogModel.OperationType = OperationType;
                        LogModel.TableName = TableName;
                        if (Item != null)
                        {
                            // The entity is stored in URL-coded form through
                            // CodingExtend.ToEncode, so the log holds the item's field values as
                            // text.
                            LogModel.FieldValue = ConvertEntity.CodingExtend.ToEncode(Item, ConvertEntity.CodingTypeOption.UrlCoding);
                        }
                        LogModel.CommandText = CommandText;
                        DataBase.AddTableOperationLog(LogModel);
                    }
                }
            }
            catch(Exception ex)
            {
                // A failure while logging is recorded and swallowed, so it never changes the
                // result of the operation that called it.
                MyException.Record(ex);
            }
        }
        /// <summary>
        /// 清理表格
        /// </summary>
        public void Clear() 
        {
            // Passes this table's name to DataBase.RemoveQuerySQLList; the cached rows in
            // CacheTableData are left as they are.
            DataBase.RemoveQuerySQLList(TableName);
        }
        #endregion
        #region 重写
        /// <summary>
        /// 重写索引器
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public T this[int Index]
        {
            get
            {
                // Each access may reload the whole table if the change flag is set, so index
                // positions follow the order of the last SelectQuerySQL result.
                Get();
                // An index at or beyond the cached count returns null instead of throwing.
                if (CacheTableData != null && CacheTableData.Count > Index)
                {
                    return CacheTableData[Index];
                }
                return default(T);
            }
        }

        #endregion
    }
}
