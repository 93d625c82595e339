/*
 * Abstract base for a database context that wraps one IDataBase. Once DataBase is set,
 * InitDbContext fills every null DbTableSet or DbCustomTableSet property by reflection. It then
 * opens the database, moves each table's stored version up to the version the code declares, and
 * registers the database with DataBaseFactory for background handling. Custom table sets are also
 * kept in a per-context dictionary keyed by table name, used by GetDbCustomTableSet and
 * SetDbCustomTableSet. Subclasses supply custom table parameters and the data steps for table
 * creation and each version step through three abstract methods. The remaining public methods pass
 * calls straight to DataBase.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Reflection;

namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 数据库操作基础类
    /// </summary>
    public abstract class IDbContext : IDisposable
    {
        /// <summary>
        /// 数据库操作类
        /// </summary>
        public IDataBase DataBase { get; set; }

        /// <summary>
        /// 数据库状态
        /// </summary>
        public bool DbStatus
        {
            get
            {
                bool state = false;
                if (null != this.DataBase)
                {
                    state = this.DataBase.DataBaseStatus;
                }
                return state;
            }
        }

        /// <summary>
        /// 数据库异常消息
        /// </summary>
        public string DbMessage
        {
            get
            {
                // Returned when DataBase is null.
                string message = "DataBase Init Exception!";
                if (null != this.DataBase)
                {
                    message = this.DataBase.DataBaseMessage;
                }
                return message;
            }
        }

        /// <summary>
        /// 系统版本表
        /// </summary>
        public DbTableSet Table { get; private set; }

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        protected IDbContext()
        {

        }
        #endregion

        #region 缓存的DbCustomTableSet处理

        /// <summary>
        /// 当前已经初始化的DbCustomTableSet
        /// </summary>
        protected Dictionary<string, DbCustomTableSet> CacheDbCustomTableSetList = new Dictionary<string, DbCustomTableSet>();

        /// <summary>
        /// 获取指定表名的DbCustomTableSet对象
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <returns></returns>
        public DbCustomTableSet GetDbCustomTableSet(string TableName)
        {
            // Returns null for a null or empty name and for a name not cached. The lookup uses the
            // dictionary's default comparer, so it is case-sensitive.
            DbCustomTableSet dbCustomTableSet = null;
            if (!string.IsNullOrEmpty(TableName))
            {
                try
                {
                    LockManage.LockFlagEnter(CacheDbCustomTableSetList);
                    if (CacheDbCustomTableSetList.ContainsKey(TableName))
                    {
                        dbCustomTableSet = CacheDbCustomTableSetList[TableName];
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                finally
                {
                    LockManage.LockFlagExit(CacheDbCustomTableSetList);
                }
            }
            return dbCustomTableSet;
        }

        /// <summary>
        /// 初始化表操作对象，公共属性支持获取数据库版本变更
        /// </summary>
        /// <param name="TableParam">表参数</param>
        /// <returns></returns>
        protected DbCustomTableSet SetDbCustomTableSet(TableParamModel TableParam)
        {
            DbCustomTableSet dbCustomTableSet = null;
            // A null TableParam or an empty Name returns null without touching the cache.
            if (null != TableParam && !string.IsNullOrEmpty(TableParam.Name))
            {
                try
                {
                    LockManage.LockFlagEnter(CacheDbCustomTableSetList);
                    if (CacheDbCustomTableSetList.ContainsKey(TableParam.Name))
                    {
                        // An existing entry is reused and only gets the new TableParam.
                        // HandleTableParamChange is not called again, and no new object is built.
                        dbCustomTableSet = CacheDbCustomTableSetList[TableParam.Name];
                        dbCustomTableSet.SetTableParam(TableParam);
                    }
                    else
                    {

                        // When DataBase names a custom type, that type is created by name through
                        // its (IDataBase, name, TableParam) constructor. If loading or
                        // construction fails, the error is recorded and dbCustomTableSet stays
                        // null, so nothing is cached and null is returned.
                        if (!string.IsNullOrEmpty(this.DataBase.DbCustomTableSetTypeFullName))
                        {
                            try
                            {
                                dbCustomTableSet = (DbCustomTableSet)Activator.CreateInstance(Type.GetType(this.DataBase.DbCustomTableSetTypeFullName), new object[] { this.DataBase, TableParam.Name, TableParam });
                            }
                            catch (Exception ex)
                            {
                                MyException.Record(ex);
                            }
                        }
                        else
                        {
                            dbCustomTableSet = new DbCustomTableSet(this.DataBase, TableParam.Name, TableParam);
                        }

                        if (null != dbCustomTableSet)
                        {
                            // HandleTableParamChange runs only for a newly built set, just before
                            // it enters the cache.
                            this.DataBase.HandleTableParamChange(TableParam);
                            CacheDbCustomTableSetList.Add(TableParam.Name, dbCustomTableSet);
                        }
                    }

                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                finally
                {
                    LockManage.LockFlagExit(CacheDbCustomTableSetList);
                }
            }
            return dbCustomTableSet;
        }
        #endregion

        /// <summary>
        /// 初始化数据库连接操作【子类继承后并需添加至DbTableSet】
        /// </summary>
        protected virtual void LoadDataBase()
        {

        }

        /// <summary>
        /// 初始化DBContext
        /// </summary>
        protected virtual void InitDbContext()
        {
            try
            {
                Table = new DbTableSet(this.DataBase);

                // An empty DataBaseKey defaults to DataBaseName, or to DataBasePath when the name
                // is empty too. DataBaseFactory.FindDataBase matches on this key.
                if (string.IsNullOrEmpty(this.DataBase.DataBaseKey))
                {
                    if (!string.IsNullOrEmpty(this.DataBase.DataBaseName))
                    {
                        this.DataBase.DataBaseKey = this.DataBase.DataBaseName;
                    }
                    else
                    {
                        this.DataBase.DataBaseKey = this.DataBase.DataBasePath;
                    }
                }

                //初始化当前对象的DbTableSet
                foreach (PropertyInfo dbPropertyInfo in this.GetType().GetProperties())
                {
                    // Only properties that are still null are filled, so a value already set on
                    // this object is kept. A property qualifies when its type name, or its direct
                    // base type's name, starts with "DbTableSet" (tested first) or
                    // "DbCustomTableSet", so generic sets and one level of subclassing both match.
                    if (null == dbPropertyInfo.GetValue(this, null))
                    {
                        //DbTabelSet
                        if (dbPropertyInfo.PropertyType.Name.StartsWith("DbTableSet")
                            || dbPropertyInfo.PropertyType.BaseType.Name.StartsWith("DbTableSet"))
                        {
                            //具有别名的标识
                            if (System.Attribute.GetCustomAttribute(dbPropertyInfo, typeof(DbTableSetAttribute)) != null)
                            {
                                // With DbTableSetAttribute, TableAlias is passed as a second
                                // constructor argument; without it, only DataBase is passed.
                                DbTableSetAttribute TableSetAlias = (DbTableSetAttribute)System.Attribute.GetCustomAttribute(dbPropertyInfo, typeof(DbTableSetAttribute));
                                dbPropertyInfo.SetValue(this, Activator.CreateInstance(dbPropertyInfo.PropertyType, new object[] { this.DataBase, TableSetAlias.TableAlias }), null);
                            }
                            else
                            {
                                dbPropertyInfo.SetValue(this, Activator.CreateInstance(dbPropertyInfo.PropertyType, new object[] { this.DataBase }), null);
                            }
                        }
                        //DbCustomTableSet
                        else if (dbPropertyInfo.PropertyType.Name.StartsWith("DbCustomTableSet")
                          || dbPropertyInfo.PropertyType.BaseType.Name.StartsWith("DbCustomTableSet"))
                        {
                            // A custom set takes its table name from the property name and its
                            // parameters from the subclass's InitCustomTableDbSetParam.
                            TableParamModel TableParam = InitCustomTableDbSetParam(dbPropertyInfo.Name);
                            dbPropertyInfo.SetValue(this, Activator.CreateInstance(dbPropertyInfo.PropertyType, new object[] { this.DataBase, dbPropertyInfo.Name, TableParam }), null);
                            if (dbPropertyInfo.GetValue(this, null) != null && dbPropertyInfo.GetValue(this, null) is DbCustomTableSet)
                            {
                                try
                                {
                                    LockManage.LockFlagEnter(CacheDbCustomTableSetList);
                                    DbCustomTableSet dbCustomTableSet = dbPropertyInfo.GetValue(this, null) as DbCustomTableSet;
                                    // The new instance is cached under its own TableName,
                                    // replacing any entry with that key, so GetDbCustomTableSet
                                    // returns the same object the property holds. Unlike
                                    // SetDbCustomTableSet, this path does not call
                                    // HandleTableParamChange.
                                    if (CacheDbCustomTableSetList.ContainsKey(dbCustomTableSet.TableName))
                                    {
                                        CacheDbCustomTableSetList[dbCustomTableSet.TableName] = dbCustomTableSet;
                                    }
                                    else
                                    {
                                        CacheDbCustomTableSetList.Add(dbCustomTableSet.TableName, dbCustomTableSet);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MyException.Record(ex);
                                }
                                finally
                                {
                                    LockManage.LockFlagExit(CacheDbCustomTableSetList);
                                }
                            }
                        }
                    }
                }

                //打开数据库
                if (this.DataBase.InitDataBase())
                {
                    //检查更新表版本
                    foreach (KeyValuePair<string, TableParamModel> keyValuePair in this.DataBase.AppTableParamInFos)
                    {
                        // Reached only when InitDataBase returns true. Each entry of
                        // AppTableParamInFos is version-checked, SysObjectInFoDbSet.SaveChanges is
                        // called, and the database is registered with DataBaseFactory, which
                        // starts the background thread on the first registration.
                        HandleTableVersion(keyValuePair.Value);
                    }
                    this.DataBase.SysObjectInFoDbSet.SaveChanges();

                    //数据库添加到缓存任务组
                    DataBaseFactory.AddDataBase(this.DataBase);
                }
                // Runs whether or not InitDataBase succeeded. An exception anywhere above skips
                // it, and that exception is recorded with ExceptionType.SQL.
                LoadDataBase();
            }
            catch (Exception exception)
            {
                MyException.Record(exception, ExceptionType.SQL);
            }
        }

        /// <summary>
        /// 获取指定列表操作类对象（首先将操作类型添加至IDataBase.DbTableDict）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public DbTableSet<T> GetDbTableSet<T>(string TableName = "") where T : class, new()
        {
            DbTableSet<T> dbTableSet = null;
            try
            {
                // HandleTableVersion runs on every call. When the same TableParam object comes
                // back, its InitStatus or UpdateStatus flag is already set, so the create or
                // update work is skipped.
                dbTableSet = this.DataBase.GetDbTableSet<T>(TableName);
                if (null != dbTableSet)
                {
                    HandleTableVersion(dbTableSet.TableParam);
                }
            }
            catch (Exception exception)
            {
                MyException.Record(exception);
            }
            return dbTableSet;
        }

        /// <summary>
        /// 获取查询分页总数
        /// </summary>
        /// <param name="PageSize">页大小</param>
        /// <param name="RowTotal">查询总行数</param>
        /// <returns></returns>
        public int GetPageTotal(int PageSize, int RowTotal)
        {
            if (RowTotal > 0 && PageSize > 0)
            {
                // Ceiling division: 25 rows at page size 10 gives 2 + 1 = 3 pages, and 20 rows
                // gives 2. A zero or negative input gives 0.
                return (RowTotal / PageSize) + (RowTotal % PageSize > 0 ? 1 : 0);
            }
            return 0;
        }

        #region 表版本更新
        /// <summary>
        /// 创建同名表参数方法
        /// </summary>
        /// <param name="ModelName">表名称</param>
        /// <returns></returns>
        protected abstract TableParamModel InitCustomTableDbSetParam(string ModelName);

        /// <summary>
        /// 更新表版本时执行方法
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="TableVersions">表版本</param>
        protected abstract void UpdateTableData(string TableName, int TableVersions);

        /// <summary>
        /// 系统升级时从外部资源文件导入数据方法
        /// </summary>
        protected abstract void InitTableData(string TableName);

        /// <summary>
        /// 数据库表版本处理【检查数据库表版本更新应用系统数据】
        /// </summary>
        protected virtual void HandleTableVersion(TableParamModel TableParam)
        {
            try
            {
                bool Change = false;
                List<SQLExecuteNonQueryModel> SqlList = null;
                // Statuses other than Create, Initial and Update do nothing, and
                // RecordTableVersion is not called.
                switch (TableParam.Status)
                {
                    case ObjectStatusOption.Create:
                        if (!TableParam.InitStatus)
                        {
                            // The flag is set before the work. If InitTableData throws, this
                            // TableParam is not retried, and the outer catch records the error
                            // without calling RecordTableVersion.
                            TableParam.InitStatus = true;
                            InitTableData(TableParam.Name);

                            // The SQL commands DataBase returns for the table are executed after
                            // the subclass's data step, through the virtual ExecuteNonQuery
                            // overload.
                            SqlList = this.DataBase.GetTableQuerySQLCommand(TableParam.Name);
                            if (null != SqlList && SqlList.Count > 0)
                            {
                                ExecuteNonQuery(SqlList, TableParam.Name);
                            }
                            Change = true;
                        }
                        break;
                    case ObjectStatusOption.Initial:
                    case ObjectStatusOption.Update:

                        if (!TableParam.UpdateStatus)
                        {
                            TableParam.UpdateStatus = true;
                            // The stored version is looked up in SysObjectInFoDbSet by exact table
                            // name.
                            var Model = this.DataBase.SysObjectInFoDbSet.Find(a => a.Name == TableParam.Name);
                            if (null != Model)
                            {
                                // A stored version newer than the declared one is not lowered; the
                                // change flag only leads to RecordTableVersion.
                                if (Model.Version > TableParam.Versions)
                                {
                                    Change = true;
                                }
                                else
                                {
                                    // Steps one version at a time. With stored 2 and declared 4,
                                    // UpdateTableData is called with 3 and then 4, and the table's
                                    // SQL runs after each step. Equal versions make no change.
                                    while (Model.Version < TableParam.Versions)
                                    {
                                        Model.Version = Model.Version + 1;
                                        UpdateTableData(TableParam.Name, Model.Version);

                                        SqlList = this.DataBase.GetTableQuerySQLCommand(TableParam.Name);
                                        if (null != SqlList && SqlList.Count > 0)
                                        {
                                            ExecuteNonQuery(SqlList, TableParam.Name);
                                        }
                                        Change = true;
                                    }
                                }
                            }
                            else
                            {
                                // With no stored record, UpdateTableData is called once with the
                                // declared version rather than once per earlier version.
                                UpdateTableData(TableParam.Name, TableParam.Versions);

                                SqlList = this.DataBase.GetTableQuerySQLCommand(TableParam.Name);
                                if (null != SqlList && SqlList.Count > 0)
                                {
                                    ExecuteNonQuery(SqlList, TableParam.Name);
                                }
                                Change = true;
                            }

                            // Listed columns are dropped after the version steps. A drop reported
                            // as successful also counts as a change.
                            if (null != TableParam.DropFieldNames && TableParam.DropFieldNames.Count > 0)
                            {
                                if (this.DataBase.DropTableField(TableParam.Name, TableParam.DropFieldNames))
                                {
                                    Change = true;
                                }
                            }
                        }
                        break;
                }
                if (Change)
                {
                    // Runs only when one of the branches above set Change.
                    this.DataBase.RecordTableVersion(TableParam);
                }
            }
            catch (Exception exception)
            {
                MyException.Record(exception);
            }
        }
        #endregion

        #region IDataBase方法
        /// <summary>
        /// 提交缓存的增删改操作
        /// </summary>
        /// <returns>受影响的行数</returns>
        public virtual int SaveChanges()
        {
            // Each wrapper below is virtual and forwards to DataBase, so it throws
            // NullReferenceException when DataBase is null.
            return this.DataBase.SaveChanges();
        }

        /// <summary>
        /// 执行查询操作
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Sql"></param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        public virtual List<T> ExecuteReader<T>(string Sql, params DbParameter[] Parameters) where T : class, new()
        {
            return this.DataBase.ExecuteReader<T>(Sql, Parameters);
        }

        /// <summary>
        /// 异步查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Sql"></param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        public virtual List<T> AsyncExecuteReader<T>(string Sql, params DbParameter[] Parameters) where T : class, new()
        {
            return this.DataBase.AsyncExecuteReader<T>(Sql, Parameters);
        }

        /// <summary>
        /// 执行查询操作
        /// </summary>
        /// <param name="Sql">查询的Sql语句</param>
        /// <param name="TableName">转换的表名</param>
        /// <param name="Parameters">SQL参数</param>
        /// <returns>数据表</returns>
        public virtual DataTable ExecuteReader(string Sql, string TableName, params DbParameter[] Parameters)
        {
            return this.DataBase.ExecuteReader(Sql, TableName, Parameters);
        }

        /// <summary>
        /// 执行查询操作
        /// </summary>
        /// <param name="Sql">查询的Sql语句</param>
        /// <param name="TableName">转换的表名</param>
        /// <param name="Parameters">SQL参数</param>
        /// <returns>数据表</returns>
        public virtual DataTable SlaveExecuteReader(string Sql, string TableName, params DbParameter[] Parameters)
        {
            return this.DataBase.SlaveExecuteReader(Sql, TableName, Parameters);
        }

        /// <summary>
        /// 执行增删改操作
        /// </summary>
        /// <param name="Sql">Sql语句</param>
        /// <param name="Parameters">SQL参数</param>
        /// <returns>受影响的行数</returns>
        public virtual int ExecuteNonQuery(string Sql, params DbParameter[] Parameters)
        {
            return this.DataBase.ExecuteNonQuery(Sql, Parameters);
        }

        /// <summary>
        /// 执行增删改操作
        /// </summary>
        /// <param name="SqlList">Sql语句列表</param>
        /// <param name="TableName">表名</param>
        /// <returns>受影响的行数</returns>
        public virtual int ExecuteNonQuery(List<SQLExecuteNonQueryModel> SqlList, string TableName)
        {
            // HandleTableVersion runs its version SQL through this overload, so overriding it also
            // changes how table upgrades execute.
            return this.DataBase.ExecuteNonQuery(SqlList, TableName);
        }
        #endregion

        #region 数据库创建与关闭
        /// <summary>
        /// 释放方法
        /// </summary>
        public void Dispose()
        {
            // DataBase is released only when DataBaseStatus is true; otherwise nothing happens.
            if (null != this.DataBase && this.DataBase.DataBaseStatus)
            {
                this.DataBase.Dispose();
            }
        }

        /// <summary>
        /// 手动释放方法
        /// </summary>
        public void Close()
        {
            if (null != this.DataBase && this.DataBase.DataBaseStatus)
            {
                // Close first runs RunHandlerTask, the same step the factory thread runs on each
                // pass, and then disposes DataBase.
                this.DataBase.RunHandlerTask();
                this.DataBase.Dispose();
            }
        }
        #endregion
    }
}
