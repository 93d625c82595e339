/*
 * Wraps one database table described by a TableParamModel. It turns DataRows or caller-supplied
 * clauses into INSERT, UPDATE and DELETE statements and hands them to DataBase.AddQuerySQLList
 * under TableName. The one exception is an insert with an identity key, which runs at once through
 * ExecuteNonQuery. Reads come either from the CacheTableData snapshot or from SQL run against the
 * database, and the database's per-table change flag decides which. SetTableParam must succeed
 * before anything else does work, because TableStatus gates every operation on that stored
 * definition. Loops over the definition's fields hold LockTableParam through LockManage so
 * SetTableParam cannot swap the definition mid-loop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 定制表操作集
    /// </summary>
    public class DbCustomTableSet
    {
        /// <summary>
        /// 数据库操作对象
        /// </summary>
        protected IDataBase DataBase;
        /// <summary>
        /// 表名称
        /// </summary>
        public string TableName { get; protected set; }
        /// <summary>
        /// Guards _TableParam and the loops over its Fields. SetTableParam holds it for the whole
        /// definition change, and the Add, Update, Remove and Find field loops each take it
        /// briefly.
        /// </summary>
        protected readonly object LockTableParam = new object();//对象锁
        /// <summary>
        /// Stays null until SetTableParam finishes with a true result, so TableStatus is false for
        /// an instance built without a definition.
        /// </summary>
        private TableParamModel _TableParam = null;//设置表参数
        /// <summary>
        /// 表参数
        /// </summary>
        protected TableParamModel TableParam
        {
            // Returns the live definition without taking the lock, unlike GetTableParam, which
            // hands out a locked copy.
            get
            {
                // Callers that modify the returned object change the definition the operations
                // use, because no copy is made here.
                return _TableParam;
            }
        }
        /// <summary>
        /// 数据集参数
        /// </summary>
        public DataSetParamModel DataSetParam { get; protected set; }
        /// <summary>
        /// 新一行表数据
        /// </summary>
        protected DataTable NewTableData { get; set; }
        /// <summary>
        /// Every read and write checks this first.
        /// </summary>
        public bool TableStatus//表状态、是否可用
        {
            get
            {
                // True only when there is a database object, a definition with a Fields
                // collection, a Status other than ObjectStatusOption.Default, and no SetTableParam
                // in progress. If any of these fails, the methods return their empty results
                // (false, null, an empty table or 0).
                if (this.DataBase != null && TableParam != null && TableParam.Fields != null && TableParam.Status != ObjectStatusOption.Default && !TableParamChangeStatus)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Set true by SetTableParam for the length of a definition change and reset in its finally
        /// block, so TableStatus reports the table as unavailable during the change.
        /// </summary>
        protected bool TableParamChangeStatus = new bool();//表参数修改状态(是否正在修改表参数)
        /// <summary>
        /// 缓存表数据
        /// </summary>
        protected DataTable CacheTableData { get; set; }
        #region 构造函数
        /// <summary>
        /// 初始化
        /// </summary>
        public DbCustomTableSet(IDataBase DataBase, string TableName)
        {
            // No definition is set here, so TableStatus stays false until SetTableParam is called.
            this.DataBase = DataBase;
            this.TableName = TableName;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public DbCustomTableSet(IDataBase DataBase, string TableName, TableParamModel TableParam)
        {
            //设置数据库操作对象
            this.DataBase = DataBase;
            //设置表名称
            this.TableName = TableName;
            //设置表定义
            if (TableParam != null && !string.IsNullOrEmpty(TableParam.Name))
            {
                // The definition's Name replaces the TableName argument before SetTableParam runs.
                // SetTableParam uses TableName as its key in AppTableParamInFos. A null
                // definition, or one with an empty name, leaves the instance without a definition.
                this.TableName = TableParam.Name;//使用参数指定表名称
                SetTableParam(TableParam);
            }
        }
        #endregion
        #region 操作集函数
        #region 新增
        /// <summary>
        /// 收集表数据
        /// </summary>
        public virtual bool Add(DataRow Row)
        {
            // Returns false when the row is null, the table is unavailable, no parameter could be
            // collected, or an exception is recorded.
            bool nResult = false;
            try
            {
                if (Row != null && TableStatus)
                {
                    string strIdentityDefine = string.Empty;//标识定义
                    List<DbParameter> DbParameters = new List<DbParameter>();
                    try
                    {
                        // The lock covers only the parameter build. If ToDbValue throws, the
                        // exception is recorded, the lock is released in finally, and the
                        // parameters collected so far are still used below.
                        LockManage.LockFlagEnter(LockTableParam);
                        //检查表定义
                        foreach (KeyValuePair<string, SysTableFieldInFo> FieldRow in TableParam.Fields)
                        {
                            //检测字段的默认值是否为空
                            if (string.IsNullOrEmpty(FieldRow.Value.DefaultValue))
                            {
                                //自动增长列设置
                                if (FieldRow.Value.PrimaryKey && FieldRow.Value.DbType.Trim().ToUpper().Equals("IDENTITY"))
                                {
                                    // The identity primary key gets no parameter; its column name
                                    // is kept so the generated value can be written back into the
                                    // row. If several fields match, the last one in Fields order
                                    // wins.
                                    strIdentityDefine = FieldRow.Value.Name;
                                    continue;
                                }//发现没有被默认值占用并且不是自动增长的主键
                                // Only fields with an empty DefaultValue produce a parameter, so a
                                // field with a default never appears in the insert's parameter
                                // list.
                                DbParameters.Add(DataBase.ToDbValue(Row, FieldRow.Value));//匹配对应项（增）
                            }
                        }
                    }
                    catch (Exception e) { MyException.Record(e); }
                    finally { LockManage.LockFlagExit(LockTableParam); }
                    //执行增加
                    if (DbParameters.Count > 0)
                    {
                        DbParameter[] Parameters = DbParameters.ToArray();
                        if (!string.IsNullOrEmpty(strIdentityDefine))
                        {
                            // An identity insert runs immediately instead of being added to the
                            // pending list. The integer ExecuteNonQuery returns is stored in the
                            // row's identity column, and the change flag is raised so the next
                            // cached read reloads from the database.
                            int IdentityValue = DataBase.ExecuteNonQuery(TableParam.AddQuerySQL, Parameters);
                            Row[strIdentityDefine] = IdentityValue;
                            DataBase.SetTableDataChangeStatus(TableName, true);
                            nResult = true;
                        }
                        else
                        {
                            // A table without an identity key has its insert queued as an INSERT
                            // statement. The result is whatever AddQuerySQLList reports.
                            SQLExecuteNonQueryModel SQLExecuteNonQuery = new SQLExecuteNonQueryModel();
                            SQLExecuteNonQuery.QueryType = SQLQueryType.INSERT;
                            SQLExecuteNonQuery.CommandText = TableParam.AddQuerySQL;
                            if (Parameters != null) { SQLExecuteNonQuery.Parameters = Parameters; }
                            nResult = DataBase.AddQuerySQLList(TableName, SQLExecuteNonQuery);
                        }
                        //记录写入操作日志
                        RecordOperationLog(DataOperationType.Create, Row, string.Empty);
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from the statement stage are recorded with the SQL exception type;
                // those from the parameter loop were already recorded inside it.
                MyException.Record(e, ExceptionType.SQL);
            }
            return nResult;
        }
        #endregion
        #region 更新
        /// <summary>
        /// 收集表数据
        /// </summary>
        public virtual bool Update(DataRow Row)
        {
            // Returns false on a null row, an unavailable table, an empty field list or an
            // exception.
            bool nResult = false;
            try
            {
                if (Row != null && TableStatus)
                {
                    List<DbParameter> DbParameters = new List<DbParameter>();
                    try
                    {
                        LockManage.LockFlagEnter(LockTableParam);
                        //检查表定义
                        foreach (KeyValuePair<string, SysTableFieldInFo> FieldRow in TableParam.Fields)
                        {
                            // Unlike Add, no field is skipped. Primary keys and fields with
                            // defaults all become parameters, in Fields order.
                            DbParameters.Add(DataBase.ToDbValue(Row, FieldRow.Value));//匹配对应项（改）
                        }
                    }
                    catch (Exception e) { MyException.Record(e); }
                    finally { LockManage.LockFlagExit(LockTableParam); }
                    //执行修改
                    if (DbParameters.Count > 0)
                    {
                        //会执行修改操作是因为在初始化设置表定义时自动生成了修改的SQL语句
                        SQLExecuteNonQueryModel SQLExecuteNonQuery = new SQLExecuteNonQueryModel();
                        // The update is only queued. Nothing reaches the database until
                        // SaveChanges runs for this table.
                        SQLExecuteNonQuery.QueryType = SQLQueryType.UPDATE;
                        SQLExecuteNonQuery.CommandText = TableParam.UpdateQuerySQL;
                        if (DbParameters != null)
                        {
                            // DbParameters is never null here, so the parameters are always
                            // attached.
                            SQLExecuteNonQuery.Parameters = DbParameters.ToArray();
                        }
                        nResult = DataBase.AddQuerySQLList(TableName, SQLExecuteNonQuery);
                        //记录写入操作日志
                        RecordOperationLog(DataOperationType.Update, Row, string.Empty);
                    }
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        /// <summary>
        /// 更新表数据
        /// </summary>
        public virtual bool Update(string SetValue, string Where, params DbParameter[] Parameters)
        {
            // Does nothing and returns false when the table is unavailable or SetValue is null or
            // empty.
            bool nResult = false;
            try
            {
                if (TableStatus && !string.IsNullOrEmpty(SetValue))
                {
                    StringBuilder CommandText = new StringBuilder();
                    CommandText.Append("UPDATE ");
                    CommandText.Append(TableName);
                    // Adds the SET keyword only when it is missing; the check ignores case and
                    // needs a space after "set". For example "Name=@n" becomes " SET Name=@n", and
                    // "set Name=@n" is kept as " set Name=@n".
                    SetValue = SetValue.Trim().ToLower().StartsWith("set ") ? " " + SetValue.Trim() : " SET " + SetValue.Trim();
                    CommandText.Append(SetValue);
                    // A null or blank Where is returned unchanged by SetWhere and adds no
                    // condition, so the statement then updates every row of the table.
                    Where = SetWhere(Where, true);
                    CommandText.Append(Where);
                    SQLExecuteNonQueryModel SQLExecuteNonQuery = new SQLExecuteNonQueryModel();
                    SQLExecuteNonQuery.QueryType = SQLQueryType.UPDATE;
                    // For table T, SetValue "Age=3" and Where "ID=1", the text is "UPDATE T SET
                    // Age=3 WHERE ID=1".
                    SQLExecuteNonQuery.CommandText = CommandText.ToString();
                    if (Parameters != null) { SQLExecuteNonQuery.Parameters = Parameters; }
                    nResult = DataBase.AddQuerySQLList(TableName, SQLExecuteNonQuery);
                    // With a params array, a call that passes no extra arguments gets an empty
                    // array, not null. The log is therefore written only when the caller passes
                    // null explicitly.
                    if (Parameters == null)
                    {
                        //记录写入操作日志
                        RecordOperationLog(DataOperationType.Update, null, CommandText.ToString());
                    }
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        #endregion
        #region 删除
        /// <summary>
        /// 收集表数据
        /// </summary>
        public virtual bool Remove(DataRow Row)
        {
            // Returns false when the table is unavailable, when a given row yields no primary-key
            // parameter, or on an exception.
            bool bResult = false;
            try
            {
                if (TableStatus)
                {
                    // The table-wide "DELETE FROM TableName" built here is what gets queued when
                    // Row is null.
                    List<DbParameter> DbParameters = new List<DbParameter>();
                    StringBuilder srtSQL = new StringBuilder();
                    srtSQL.Append("DELETE FROM ");
                    srtSQL.Append(TableName);
                    if (Row != null)
                    {
                        // With a row, the table-wide text is discarded. The builder is refilled
                        // only with DeleteQuerySQL, and only if the definition has at least one
                        // primary-key field.
                        srtSQL = new StringBuilder();
                        try
                        {
                            LockManage.LockFlagEnter(LockTableParam);
                            //检查表定义
                            foreach (KeyValuePair<string, SysTableFieldInFo> FieldRow in TableParam.Fields)
                            {
                                //收集主键值
                                if (FieldRow.Value.PrimaryKey)
                                {
                                    DbParameters.Add(DataBase.ToDbValue(Row, FieldRow.Value));//匹配对应项（删）
                                }
                            }
                            //执行删除
                            if (DbParameters.Count > 0)
                            {
                                srtSQL.Append(TableParam.DeleteQuerySQL);
                            }
                        }
                        catch (Exception e) { MyException.Record(e); }
                        finally { LockManage.LockFlagExit(LockTableParam); }
                    }
                    // An empty builder means a row was given but no key parameter was found, so
                    // nothing is queued and false is returned.
                    if (!string.IsNullOrEmpty(srtSQL.ToString()))
                    {
                        SQLExecuteNonQueryModel SQLExecuteNonQuery = new SQLExecuteNonQueryModel();
                        SQLExecuteNonQuery.QueryType = SQLQueryType.DELETE;
                        SQLExecuteNonQuery.CommandText = srtSQL.ToString();
                        // For the table-wide delete the parameter array is empty. For a row delete
                        // it holds the key values in Fields order.
                        if (DbParameters != null) { SQLExecuteNonQuery.Parameters = DbParameters.ToArray(); }
                        bResult = DataBase.AddQuerySQLList(TableName, SQLExecuteNonQuery);
                        //记录写入操作日志
                        RecordOperationLog(DataOperationType.Delete, Row, string.Empty);
                    }
                }
            }
            catch (Exception e)
            {
                MyException.Record(e, ExceptionType.SQL);
            }
            return bResult;
        }
        /// <summary>
        /// 删除表数据
        /// </summary>
        public virtual bool Remove(string Where, params DbParameter[] Parameters)
        {
            // A null or blank Where gives a plain "DELETE FROM TableName", which removes every row
            // once saved.
            bool nResult = false;
            try
            {
                if (TableStatus)
                {
                    StringBuilder CommandText = new StringBuilder();
                    CommandText.Append("DELETE FROM ");
                    CommandText.Append(TableName);
                    // For example, "ID=1" on table T yields "DELETE FROM T WHERE ID=1". A clause
                    // that already starts with WHERE, ORDER BY or GROUP BY is appended as given.
                    Where = SetWhere(Where);
                    CommandText.Append(Where);
                    SQLExecuteNonQueryModel SQLExecuteNonQuery = new SQLExecuteNonQueryModel();
                    SQLExecuteNonQuery.QueryType = SQLQueryType.DELETE;
                    SQLExecuteNonQuery.CommandText = CommandText.ToString();
                    if (Parameters != null) { SQLExecuteNonQuery.Parameters = Parameters; }
                    nResult = DataBase.AddQuerySQLList(TableName, SQLExecuteNonQuery);
                    //记录写入操作日志
                    RecordOperationLog(DataOperationType.Delete, null, CommandText.ToString());
                }
            }
            catch (Exception e)
            {
                MyException.Record(e, ExceptionType.SQL);
            }
            return nResult;
        }
        #endregion
        #region 查询
        /// <summary>
        /// 选择全部表数据
        /// </summary>
        public virtual DataTable Get()
        {
            // Serves the whole table from the CacheTableData snapshot and reloads it only when
            // needed.
            try
            {
                if (TableStatus)
                {
                    // Reloads when nothing is cached yet or the database reports this table as
                    // changed. Afterwards the flag is cleared, so later reads reuse the snapshot
                    // until a write raises it again.
                    if (CacheTableData == null || DataBase.GetTableDataChangeStatus(TableName))
                    {
                        StringBuilder srtSQL = new StringBuilder();
                        srtSQL.Append(TableParam.SelectQuerySQL);
                        CacheTableData = DataBase.ExecuteReader(srtSQL.ToString(), TableName, null);
                        DataBase.SetTableDataChangeStatus(TableName, false);
                    }
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            // Returns the current snapshot even when TableStatus is false. That may be null, or
            // rows loaded under an earlier definition.
            return CacheTableData;
        }
        /// <summary>
        /// 选择指定范围的表数据
        /// </summary>
        public virtual DataTable Get(string Where, string Sort = "")
        {
            // Filters the cached snapshot in memory instead of querying, so Where and Sort must
            // use DataTable.Select expression syntax, not SQL.
            DataTable srtDataTable = new DataTable();
            try
            {
                Get();
                // DbWhere false strips a leading WHERE keyword: " where Age>3" becomes " Age>3",
                // which Select accepts as a filter.
                Where = SetWhere(Where, false);
                // If the snapshot is null because the table is unavailable, this line throws. The
                // exception is recorded and an empty DataTable is returned.
                DataRow[] Rows = CacheTableData.Select(Where, Sort);
                // Clone copies only the schema, and ImportRow copies each match, so the result is
                // separate from the cache and editing it leaves the cache unchanged.
                srtDataTable = CacheTableData.Clone();
                foreach (DataRow Row in Rows) { srtDataTable.ImportRow(Row); }
            }
            catch (Exception e) { MyException.Record(e); }
            return srtDataTable;
        }
        /// <summary>
        /// 选择指定范围的表数据
        /// </summary>
        public virtual DataTable Get(string Where, params DbParameter[] Parameters)
        {
            // Queries the database with the given parameters and leaves the cache untouched. An
            // empty Where falls back to the cached full table, and any parameters are then
            // ignored.
            DataTable DataTable = new DataTable();
            try
            {
                if (TableStatus)
                {
                    if (!string.IsNullOrEmpty(Where))
                    {
                        StringBuilder srtSQL = new StringBuilder();
                        srtSQL.Append(TableParam.SelectQuerySQL);
                        Where = SetWhere(Where, true);
                        srtSQL.Append(Where);
                        // The query is SelectQuerySQL followed by the normalised clause, for
                        // example the select text followed by " WHERE Age>@a".
                        DataTable = DataBase.ExecuteReader(srtSQL.ToString(), TableName, Parameters);
                    }
                    else { DataTable = Get(); }
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return DataTable;
        }
        /// <summary>
        /// 选择分页的数据
        /// </summary>
        public virtual DataTable Paging(string Where, int PageIndex, int PageSize, params DbParameter[] Parameters)
        {
            // Builds SelectQuerySQL, plus the clause, plus optional LIMIT/OFFSET, and runs it
            // directly. Only when nothing was appended does it use the cache.
            DataTable DataTable = new DataTable();
            try
            {
                if (TableStatus)
                {
                    StringBuilder srtSQL = new StringBuilder();
                    srtSQL.Append(TableParam.SelectQuerySQL);
                    Where = SetWhere(Where, true);
                    srtSQL.Append(Where);
                    // PageIndex is zero-based. PageIndex 2 with PageSize 10 appends " LIMIT 10
                    // OFFSET 20". A negative index or a size of 0 or less adds no paging clause.
                    if (PageIndex >= 0 && PageSize > 0)
                    {
                        string mlimit = " LIMIT " + PageSize;
                        string moffset = " OFFSET " + (PageIndex * PageSize).ToString();
                        srtSQL.Append(mlimit);
                        srtSQL.Append(moffset);
                    }
                    // If neither a clause nor paging was added, the text still equals
                    // SelectQuerySQL, so the cached full table is returned instead of a new query.
                    if (!TableParam.SelectQuerySQL.Equals(srtSQL.ToString()))
                    {
                        DataTable = DataBase.ExecuteReader(srtSQL.ToString(), TableName, Parameters);
                    }
                    else { DataTable = Get(); }
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return DataTable;
        }
        #endregion
        #region 总记录数
        /// <summary>
        /// 获取总记录数
        /// </summary>
        public virtual int GetCount()
        {
            // Gives 0 when the table is unavailable or the count query returns no row, and -1 when
            // an exception is recorded.
            int nResult = 0;
            try
            {
                if (TableStatus)
                {
                    // A stale or missing cache is not reloaded here. The count comes from
                    // GetCountQuerySQL, whose first row must have a column named "Num".
                    if (CacheTableData == null || DataBase.GetTableDataChangeStatus(TableName))
                    {
                        DataTable DataTable = DataBase.ExecuteReader(TableParam.GetCountQuerySQL, TableName, null);
                        if (DataTable != null && DataTable.Rows.Count > 0) { nResult = Convert.ToInt32(DataTable.Rows[0]["Num"]); };
                    }
                    else
                    {
                        // The cache is known to be fresh at this point, so Get() returns it
                        // without a query and its row count is the table count.
                        Get();
                        nResult = CacheTableData.Rows.Count;
                    }
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); nResult = -1; }
            return nResult;
        }
        /// <summary>
        /// 获取指定范围的总记录数
        /// </summary>
        public virtual int GetCount(string Where, params DbParameter[] Parameters)
        {
            // Same result codes as GetCount(): 0 when unavailable, -1 on an exception.
            int nResult = 0;
            try
            {
                if (TableStatus)
                {
                    // A null Where makes Trim throw, and the catch turns that into -1. A blank
                    // Where falls back to the unfiltered GetCount.
                    if (!string.IsNullOrEmpty(Where.Trim()))
                    {
                        StringBuilder srtSQL = new StringBuilder();
                        srtSQL.Append(TableParam.GetCountQuerySQL);
                        // The clause follows the count query, for example the count text followed
                        // by " WHERE Age>3". Its first row's "Num" column is read.
                        Where = SetWhere(Where, true);
                        srtSQL.Append(Where);
                        DataTable DataTable = DataBase.ExecuteReader(srtSQL.ToString(), TableName, Parameters);
                        if (DataTable != null && DataTable.Rows.Count > 0) { nResult = Convert.ToInt32(DataTable.Rows[0]["Num"]); };
                    }
                    else { nResult = GetCount(); }
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); nResult = -1; }
            return nResult;
        }
        #endregion
        #region 查找
        /// <summary>
        /// 查找表数据
        /// </summary>
        public virtual DataRow Find(DataRow Row)
        {
            // Looks a row up by the primary-key values in the given row and returns only the first
            // match, or null when there is no match or no primary key.
            DataRow nResult = null;
            try
            {
                if (TableStatus && Row != null)
                {
                    // A stale or missing cache sends the lookup to the database through
                    // FindQuerySQL. Otherwise the cached snapshot is searched and no query runs.
                    if (CacheTableData == null || DataBase.GetTableDataChangeStatus(TableName))
                    {
                        List<DbParameter> DbParameters = new List<DbParameter>();
                        try
                        {
                            LockManage.LockFlagEnter(LockTableParam);
                            //检查表定义
                            foreach (KeyValuePair<string, SysTableFieldInFo> FieldRow in TableParam.Fields)
                            {
                                //收集主键值
                                if (FieldRow.Value.PrimaryKey)
                                {
                                    // The key parameters are added in Fields order, which must
                                    // match the placeholders in FindQuerySQL.
                                    DbParameters.Add(DataBase.ToDbValue(Row, FieldRow.Value));//匹配对应项（查）
                                }
                            }
                        }
                        catch (Exception e) { MyException.Record(e); }
                        finally { LockManage.LockFlagExit(LockTableParam); }
                        if (DbParameters.Count > 0)
                        {
                            DataTable DataTable = DataBase.ExecuteReader(TableParam.FindQuerySQL, TableName, DbParameters.ToArray());
                            if (DataTable != null && DataTable.Rows.Count > 0) { nResult = DataTable.Rows[0]; };
                        }
                    }
                    else
                    {
                        // For the cache path, the key values are turned into a Select filter
                        // expression instead of parameters.
                        StringBuilder srtSQL = new StringBuilder();
                        try
                        {
                            LockManage.LockFlagEnter(LockTableParam);
                            //检查表定义
                            foreach (KeyValuePair<string, SysTableFieldInFo> FieldRow in TableParam.Fields)
                            {
                                //收集主键值
                                if (FieldRow.Value.PrimaryKey)
                                {
                                    if (!string.IsNullOrEmpty(srtSQL.ToString()))
                                    {
                                        srtSQL.Append(" AND ");
                                    }
                                    // Each key is compared as a quoted string with single quotes
                                    // doubled. For example, keys ID=5 and Code=A'B give "ID='5'
                                    // AND Code='A''B'".
                                    srtSQL.Append(FieldRow.Value.Name + "='" + Convert.ToString(Row[FieldRow.Value.Name]).Replace("'", "''") + "'");
                                }
                            }
                        }
                        catch (Exception e) { MyException.Record(e); }
                        finally { LockManage.LockFlagExit(LockTableParam); }
                        if (!string.IsNullOrEmpty(srtSQL.ToString()))
                        {
                            DataRow[] Rows = CacheTableData.Select(srtSQL.ToString());
                            if (Rows != null && Rows.Length > 0) { nResult = Rows[0]; }
                        }
                    }
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        /// <summary>
        /// 查找行数据
        /// </summary>
        public virtual DataRow Find(string Where)
        {
            // Returns the first matching row, or null when Where is empty, nothing matches or the
            // table is unavailable.
            DataRow nResult = null;
            try
            {
                if (TableStatus && !string.IsNullOrEmpty(Where))
                {
                    if (CacheTableData == null || DataBase.GetTableDataChangeStatus(TableName))
                    {
                        StringBuilder SQL = new StringBuilder();
                        SQL.Append(TableParam.SelectQuerySQL);
                        // The database path takes SQL syntax and gets WHERE prepended when it is
                        // missing.
                        Where = SetWhere(Where);
                        SQL.Append(Where);
                        DataTable DataTable = DataBase.ExecuteReader(SQL.ToString(), TableName, null);
                        if (DataTable != null && DataTable.Rows.Count > 0) { nResult = DataTable.Rows[0]; };
                    }
                    else
                    {
                        // The cache path strips a leading WHERE, so the same text must also parse
                        // as a DataTable.Select expression.
                        Where = SetWhere(Where, false);
                        DataRow[] srtDataRows = CacheTableData.Select(Where);
                        if (srtDataRows != null && srtDataRows.Length > 0) { nResult = srtDataRows[0]; };
                    }
                }
            }
            catch (Exception e) { MyException.Record(e, ExceptionType.SQL); }
            return nResult;
        }
        #endregion
        #region 保存变更
        /// <summary>
        /// 保存更改
        /// </summary>
        public virtual int SaveChanges()
        {
            // Passes TableName to the database object's SaveChanges, which is where the statements
            // queued by Add, Update and Remove for this table are handled. Its integer result is
            // returned unchanged.
            return DataBase.SaveChanges(TableName);
        }
        #endregion
        #region 创建新行
        /// <summary>
        /// 创建新数据行
        /// </summary>
        public DataRow NewRow()
        {
            // Returns null until SetTableParam has built NewTableData or while the table is
            // unavailable.
            DataRow nResult = null;
            try
            {
                if (TableStatus && NewTableData != null)
                {
                    // DataTable.NewRow gives a row with the definition's columns that is not added
                    // to any table; the caller fills it and passes it to Add.
                    nResult = NewTableData.NewRow();
                }
            }
            catch (Exception e) { MyException.Record(e); }
            return nResult;
        }
        #endregion
        #region 表定义
        /// <summary>
        /// 获取表参数
        /// </summary>
        public TableParamModel GetTableParam()
        {
            // Returns null when no definition is set, or when copying fails.
            TableParamModel nResult = null;
            try
            {
                LockManage.LockFlagEnter(LockTableParam);
                if (_TableParam != null)
                {
                    // The copy is made under the lock, so callers can edit the result without
                    // changing the live definition.
                    nResult = ConvertEntity.Extend.MakeNewEntity<TableParamModel>(_TableParam);//获取一个新的实体拷贝
                }
            }
            catch (Exception e) { MyException.Record(e); }
            finally { LockManage.LockFlagExit(LockTableParam); }
            return nResult;
        }
        /// <summary>
        /// 设置表参数
        /// </summary>
        public virtual bool SetTableParam(TableParamModel TableParam)
        {
            // Returns true when the new definition was adopted; on false or an exception the
            // previous _TableParam stays in place.
            bool nResult = false;
            try
            {
                LockManage.LockFlagEnter(LockTableParam);
                // Holding the lock and raising this flag makes TableStatus false for other callers
                // until the finally block runs.
                TableParamChangeStatus = true;
                // Statements already queued for this table are flushed under the old definition
                // before anything changes.
                SaveChanges();//更改数据修改生效
                bool nExist = false;
                // The two Make calls fill in the definition's details and its generated SQL
                // (AddQuerySQL, UpdateQuerySQL and the rest). The result is registered in
                // AppTableParamInFos under TableName.
                if (DataBase.MakeTableParam(TableParam) && DataBase.MakeTableQuerySQL(TableParam))//创建表参数与表SQL语句
                {
                    if (!DataBase.AppTableParamInFos.ContainsKey(TableName))
                    {
                        // nExist becomes true only when TableName was not yet registered, which is
                        // the first definition for this name.
                        nExist = true;
                        DataBase.AppTableParamInFos.Add(TableName, TableParam);
                    }
                    else
                    {
                        DataBase.AppTableParamInFos[TableName] = TableParam;
                    }
                }
                // Only a first registration goes through the create path below. An already
                // registered name, or a definition whose Make calls returned false, goes straight
                // to the else branch and is adopted.
                if (!nExist)//放外面则会当SQL语句执行错误的时候被强制设置为修改
                {
                    // Status starts as Default, and it changes to Update here only when dropping
                    // fields succeeds.
                    TableParam.Status = ObjectStatusOption.Default;//设置表定义状态
                    if (DataBase.HandleTableParamChange(TableParam))//创建表
                    {
                        // Fields are dropped only when DropFieldNames is non-empty and
                        // DropTableField reports success.
                        if (TableParam.DropFieldNames != null && TableParam.DropFieldNames.Count > 0 && DataBase.DropTableField(TableParam.Name, TableParam.DropFieldNames))//删除表字段
                        {
                            TableParam.Status = ObjectStatusOption.Update;
                        }
                        // The previous version comes from the definition being replaced, and is 0
                        // when this is the first definition.
                        int nLastVersions = 0;//上一版本
                        if (_TableParam != null)
                        {
                            nLastVersions = _TableParam.Versions;
                        }
                        SysObjectInFo nSystemObject = new SysObjectInFo();
                        nSystemObject.Name = TableParam.Name; //表名称
                        nSystemObject.Description = TableParam.Alias; //显示名称
                        nSystemObject.Version = TableParam.Versions; //当前版本
                        nSystemObject.LastVersion = nLastVersions; //上一版本
                        nSystemObject.UpdateTime = DateTime.Now; //修改日期
                        nSystemObject.Status = TableParam.Status; //修改状态
                        nSystemObject.ObjectType = TableParam.TableType; //对象类型
                        // The system-object record is removed and added again, then both changes
                        // are saved together.
                        DataBase.SysObjectInFoDbSet.Remove(nSystemObject);
                        DataBase.SysObjectInFoDbSet.Add(nSystemObject);
                        DataBase.SysObjectInFoDbSet.SaveChanges();
                        //维护表字段信息
                        DataBase.SysTableFieldInFoDbSet.Remove("TableName='" + TableParam.Name + "'");//Where 条件
                        foreach (KeyValuePair<string, SysTableFieldInFo> FieldRow in TableParam.Fields)
                        {
                            DataBase.SysTableFieldInFoDbSet.Add(FieldRow.Value);
                        }
                        DataBase.SysTableFieldInFoDbSet.SaveChanges();
                        nResult = true;
                    }
                }
                else
                {
                    nResult = true;
                }
                //--------更改时执行---------
                if (nResult)
                {
                    // The definition is adopted only on success, and the caller's object itself is
                    // stored, not a copy.
                    _TableParam = TableParam;//修改表定义后对象必须重新生成
                    //修改表参数数据实体
                    DataSetParam = new DataSetParamModel();
                    DataSetParam.Name = TableName;
                    DataSetParam.Fields = new List<DataFieldParamModel>();
                    foreach (KeyValuePair<string, SysTableFieldInFo> FieldRow in _TableParam.Fields)
                    {
                        DataFieldParamModel DataField = new DataFieldParamModel();
                        DataField.Index = FieldRow.Value.ID;
                        DataField.Name = FieldRow.Value.Name;
                        DataField.Caption = FieldRow.Value.Alias;
                        DataField.DataType = FieldRow.Value.DataType;
                        DataField.AllowDBNull = FieldRow.Value.AllowDBNull;
                        DataField.DefaultValue = FieldRow.Value.DefaultValue;
                        DataField.PrimaryKey = FieldRow.Value.PrimaryKey;
                        DataField.Visible = FieldRow.Value.Visible;
                        DataField.NotToConvert = FieldRow.Value.NotToConvert;
                        DataField.IsIndex = FieldRow.Value.IsIndex;
                        //添加到列表
                        DataSetParam.Fields.Add(DataField);
                    }
                    //创建数据源
                    NewTableData = ConvertEntity.DataTableExtend.MakeDataTable(DataSetParam, NotToConvertOption.All);//实例化表数据集
                }
            }
            catch (Exception e) { MyException.Record(e); }
            finally
            {
                // Runs even after an exception, so the table never stays marked as changing and
                // the lock is always released.
                TableParamChangeStatus = false;
                LockManage.LockFlagExit(LockTableParam);
            }
            return nResult;
        }
        /// <summary>
        /// SQL语句中设置Where
        /// </summary>
        protected string SetWhere(string Where, bool DbWhere = true)
        {
            // Null or whitespace input is returned unchanged, so it adds no clause to the SQL.
            if (!string.IsNullOrWhiteSpace(Where))
            {
                if (DbWhere)
                {
                    // For SQL: "ID=1" becomes " WHERE ID=1", "order by Name" becomes " order by
                    // Name", and "where ID=1" becomes " where ID=1". The keyword checks ignore
                    // case.
                    Where = " " + Where.Trim();
                    if (!Where.ToUpper().TrimStart().StartsWith("ORDER BY") && !Where.ToUpper().TrimStart().StartsWith("GROUP BY") && !Where.ToUpper().TrimStart().StartsWith("WHERE"))
                    {
                        Where = " WHERE " + Where;
                    }
                }
                else
                {
                    // For DataTable.Select, only a leading WHERE keyword is removed. "WHERE ID=1"
                    // becomes " ID=1", and other text is returned untrimmed.
                    if (Where.TrimStart().ToUpper().StartsWith("WHERE")) { Where = Where.TrimStart().Substring(5); }
                }
            }
            return Where;
        }
        #endregion
        #region 编码序列号
        /// <summary>
        /// 创建一个新编号
        /// </summary>
        public long MakeNewKey(string SuperiorKey = "") { return DataBase.MakeNewKey(TableName, SuperiorKey); }
        /// <summary>
        /// 创建一个新编号(计算规则为:MakeNewKey()并按长度补齐,返回字符类型)
        /// </summary>
        /// <param name="PositionValue">补齐的填充字符(左有效补齐，默认'0')</param>
        /// <param name="Length">结果长度(默认4)</param>
        /// <param name="SuperiorKey">作用标识主键(默认不使用)</param>
        public string MakeNewCode(char PositionValue = '0', int Length = 4, string SuperiorKey = "")
        {
            // Returns an empty string when key generation or padding throws.
            string Result = string.Empty;
            try
            {
                // The numeric key comes from DataBase.MakeNewKey for this table, within the scope
                // of SuperiorKey.
                Result = MakeNewKey(SuperiorKey).ToString();
                // PositionValue and Length are passed unchanged to CoveringPositionStart, which
                // shapes the final string.
                Result = ConvertUtil.CoveringPositionStart(Result, PositionValue, Length);
            }
            catch (Exception e) { MyException.Record(e); }
            return Result;
        }
        #endregion
        #region 记录操作日志
        /// <summary>
        /// 记录操作日志
        /// </summary>
        /// <param name="OperationType">操作类型</param>
        /// <param name="Row">操作数据行</param>
        /// <param name="CommandText">执行SQL语句</param>
        protected void RecordOperationLog(DataOperationType OperationType, DataRow Row, string CommandText)
        {
            // Exceptions here are recorded and swallowed, so a logging failure never changes the
            // result of the write that called it.
            try
            {
                // Skipped when there is neither a row nor command text. Update(string) with a
                // non-null parameter array never reaches this point.
                if (Row != null || !string.IsNullOrEmpty(CommandText))
                {
                    // Logging is switched on or off per table by the definition's
                    // RecordOperationLogStatus.
                    if (this.TableParam.RecordOperationLogStatus)
                    {
                        TableOperationLogModel TableOperationLog = new TableOperationLogModel();
                        TableOperationLog.OperationTime = DateTime.Now;
                        TableOperationLog.OperationType = OperationType;
                        TableOperationLog.TableName = this.TableName;
                        if (Row != null)
                        {
                            // The row's values are stored URL-encoded. For clause-based writes
                            // only the SQL text is logged.
                            TableOperationLog.FieldValue = ConvertEntity.CodingExtend.ToEncode(Row, ConvertEntity.CodingTypeOption.UrlCoding);
                        }
                        TableOperationLog.CommandText = CommandText;
                        DataBase.AddTableOperationLog(TableOperationLog);
                    }
                }
            }
            catch (Exception e) { MyException.Record(e); }
        }
        #endregion
        /// <summary>
        /// 清除集合中的数据
        /// </summary>
        public virtual void Clear()
        {
            // Discards this table's pending statements through RemoveQuerySQLList without running
            // them. Rows already sent by an identity insert are not affected.
            DataBase.RemoveQuerySQLList(TableName);
        }
        #endregion
    }
}
