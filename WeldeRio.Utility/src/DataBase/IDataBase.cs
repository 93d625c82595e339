/*
 * Serves as the abstract base for a database provider: it keeps connection settings, builds the
 * connection string from a token format, and on InitDataBase creates the database, loads its
 * object list, ensures three system tables exist and reconciles every registered table model
 * against the live schema. Entity types are turned into field descriptors by reflection over
 * FieldAttribute, FiledLengthAttribute and PrimaryKeyAttribute, and MakeTableQuerySQL turns those
 * descriptors into per-table INSERT, UPDATE, DELETE, SELECT, count, find and paging statements.
 * Writes are queued per table in QuerySQLList and flushed by SaveChanges, either when called
 * directly or from RunHandlerTask once a time or count threshold is reached. The same background
 * task persists the cached primary-key counters handed out by MakeNewKey and writes the buffered
 * table operation logs to files. Derived provider classes supply the actual SQL execution, schema
 * changes and the IntegerQuerySQL text.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Reflection;
using System.Text;
using System.Data;
using System.IO;
using System.Collections.Concurrent;
using System.Web.Script.Serialization;
using WeldeRio.Utility.ConvertEntity;
using System.Linq.Expressions;

namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// 数据库操作接口
    /// </summary>
    public abstract class IDataBase : IDisposable
    {
        #region Property
        /// <summary>
        /// 数据库Key
        /// </summary>
        [Field(Name = "DataBaseKey", DefaultValue = "default",Alias = "数据库Key",Order=1)]
        public string DataBaseKey { get; set; }

        /// <summary>
        /// 服务器类型
        /// </summary>
        [Field(NotToConvert = NotToConvertOption.NotToDataBase)]
        public DataBaseTypeOption DataBaseType { get; set; }

        /// <summary>
        /// 数据库名称
        /// </summary>
        [Field(NotToConvert = NotToConvertOption.NotToDataBase)]
        public string DataBaseName { get; set; }

        /// <summary>
        /// 数据库连接有格式
        /// </summary>
        [Field(NotToConvert = NotToConvertOption.NotToDataBase)]
        public string DataBaseConnectionFormat { get; protected set; }
        /// <summary>
        /// 数据库路径
        /// </summary>
        [Field(NotToConvert = NotToConvertOption.NotToDataBase)]
        public string DataBasePath { get; set; }

        /// <summary>
        /// Backing value for DataBaseFolderPath; while it is null or empty the getter derives the
        /// folder from DataBasePath instead, so assigning an empty string restores that fallback.
        /// </summary>
        private string _DataBaseFolderPath = string.Empty;

        /// <summary>
        /// 数据库文件夹路径
        /// </summary>
         [Field(NotToConvert = NotToConvertOption.NotToDataBase)]
        public string DataBaseFolderPath {
            get { 
                // The fallback only applies while no explicit folder has been set;
                // RecordTableOperationLog relies on this getter and skips writing logs entirely
                // when it yields null or empty.
                if(string.IsNullOrEmpty(_DataBaseFolderPath))
                {
                    // For a DataBasePath of "data\app.db" this returns "data";
                    // Path.GetDirectoryName returns null for a null path, so with neither value
                    // set the folder is null.
                    return Path.GetDirectoryName(DataBasePath);
                }
                return _DataBaseFolderPath;
            }
            set
            {
                _DataBaseFolderPath = value;
            }
        }

        /// <summary>
        /// Starts at the same floor of 3 that the setter enforces, so DataBaseSize is never below
        /// 3.
        /// </summary>
        private int _DataBaseSize = 3;
        /// <summary>
        /// 数据库容量大小
        /// </summary>
        [Field(NotToConvert = NotToConvertOption.NotToDataBase)]
        public int DataBaseSize {
            get
            {
                return _DataBaseSize;
            }
            set
            {
                // Values under 3 are raised rather than rejected: assigning 1 or a negative number
                // leaves DataBaseSize at 3.
                if(value<3)
                {
                    _DataBaseSize = 3;
                    return;
                }
                _DataBaseSize = value;
            }
        }

        /// <summary>
        /// Upper capacity used with DataBaseSize; the setter below keeps it from falling under
        /// DataBaseSize at the moment of assignment.
        /// </summary>
        private int _DataBaseMaxSize = 1000;
        /// <summary>
        /// 数据库最大容量
        /// </summary>
         [Field(NotToConvert = NotToConvertOption.NotToDataBase)]
        public int DataBaseMaxSize
        {
            get
            {
                return _DataBaseMaxSize;
            }
            set
            {
                // The check reads DataBaseSize at assignment time, so DataBaseSize should be set
                // first. With DataBaseSize 5, assigning 20 stores 20 while assigning 4 stores 5*10
                // = 50. Changing DataBaseSize later does not recompute this value.
                if (value < DataBaseSize)
                {
                    _DataBaseMaxSize = DataBaseSize*10;
                    return;
                }
                _DataBaseMaxSize = value;
            }
        }
        /// <summary>
        /// 是否新数据库
        /// </summary>
        public bool IsNewDataBase { get; set; }
        /// <summary>
        /// App系统表映射
        /// </summary>
        [Field(NotToConvert = NotToConvertOption.NotToDataBase)]
        public Dictionary<string, TableParamModel> AppTableParamInFos { get; protected set; }
        /// <summary>
        /// 数据库系统表映射
        /// </summary>
        public List<DbObjectModel> DbObjectInFos { get; protected set; }
        /// <summary>
        /// 数据库状态
        /// </summary>
        public bool DataBaseStatus { get; protected set; }
        /// <summary>
        /// 数据库消息
        /// </summary>
        [Field(NotToConvert = NotToConvertOption.NotToDataBase)]
        public string DataBaseMessage { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        [Field(NotToConvert = NotToConvertOption.NotToDataBase)]
        public string UserID { get; set; }
        /// <summary>
        ///密码
        /// </summary>
        [Field(NotToConvert = NotToConvertOption.NotToDataBase)]
        public string Password { get; set; }
        #endregion

        #region Param
        /// <summary>
        /// 缓存实体属性
        /// </summary>
        private static Dictionary<string, PropertyInfo[]> CacheEntityPropertyInFo = new Dictionary<string, PropertyInfo[]>();
        /// <summary>
        /// 表名结尾值
        /// </summary>
        internal static readonly string TableNamePluralValue = "s";
        /// <summary>
        /// Nvarchar默认大小
        /// </summary>
        public static readonly int DefaultNvarcharSize = 100;
        /// <summary>
        /// 自增加Sql语名
        /// </summary>
         [Field(NotToConvert = NotToConvertOption.NotToDataBase)]
        public string IntegerQuerySQL {get; protected set;}

        /// <summary>
        /// 实体类类名空间
        /// </summary>
         [Field(NotToConvert = NotToConvertOption.NotToDataBase)]
        public string DbCustomTableSetTypeFullName { get; set; }

        /// <summary>
        /// Object handed to LockManage by InitDataBase so only one initialization runs through
        /// CreateDataBase, LoadDbObjectInFo and InitTable at a time.
        /// </summary>
        protected object LockInitDataBase = new object();

        /// <summary>
        /// Object handed to LockManage by GetDbLock while it looks up or creates the per-query-type
        /// lock model.
        /// </summary>
        protected object LockDataBaseOperation = new object();

        /// <summary>
        /// 首次打开
        /// </summary>
        protected bool FirstOpen = true;

        /// <summary>
        /// 数据库存操作时长
        /// </summary>
        [Field(Name = "LockTimeOut", Alias = "数据库存操作时长", DefaultValue = "10000",Order=4)]
        protected int LockTimeOut = 10000;

        /// <summary>
        /// 缓存表结构集合
        /// </summary>
        protected Dictionary<string, object> CacheDbTableSetList = new Dictionary<string, object>();
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public IDataBase()
        {
            // Every instance starts not ready; only InitDataBase sets DataBaseStatus true, and
            // SaveChanges, MakeNewKey and SetKeyValue do nothing until then.
            DataBaseStatus = false;
            AppTableParamInFos = new Dictionary<string, TableParamModel>();
            DbObjectInFos = new List<DbObjectModel>();
            QuerySQLList = new Dictionary<string, List<SQLExecuteNonQueryModel>>();
            TableDataChangeStatus = new Dictionary<string, bool>();
        }

        #region Method
        /// <summary>
        /// 自动获取表结构集合
        /// </summary>
        /// <param name="ObjectEntity">数据实体类</param>
        /// <returns>自动获取表结构集合</returns>
        public static PropertyInfo[] GetCacheEntityPropertyInFo(Type ObjectEntity)
        {
            // Returns the database-relevant public properties of an entity type, ordered by
            // FieldAttribute.Order, computing them once per type and serving later calls from the
            // static cache; null is returned only when an exception occurs.
            PropertyInfo[] EntityProList = null;
            try
            {
                // The cache is static and shared by every IDataBase instance, so the dictionary
                // object itself is passed to LockManage as the guard and released in the finally
                // block even when reflection fails.
                LockManage.LockFlagEnter(CacheEntityPropertyInFo);
                // Types are keyed by FullName, so two types with the same FullName from different
                // assemblies share one cache entry.
                string Key = ObjectEntity.FullName;
                if (CacheEntityPropertyInFo == null)
                {
                    CacheEntityPropertyInFo = new Dictionary<string, PropertyInfo[]>();
                }
                if (CacheEntityPropertyInFo.ContainsKey(Key))
                {
                    EntityProList = CacheEntityPropertyInFo[Key];
                }
                else
                {
                    List<PropertyInfo> PropertyInfoList = new List<PropertyInfo>();
                    // Type.GetProperties() returns public instance and static properties; fields
                    // such as LockTimeOut or AutoHandlerON are never part of the result.
                    PropertyInfo[] ProList = ObjectEntity.GetProperties();
                    foreach (PropertyInfo info in ProList)
                    {
                        // Only properties for which CheckNotToConvert returns true for the
                        // NotToDataBase option are kept; the rest are left out of every generated
                        // table and statement.
                        if (ConvertEntity.ConvertEntity.CheckNotToConvert(info, NotToConvertOption.NotToDataBase))
                        {
                            PropertyInfoList.Add(info);
                        }
                    }
                    if (PropertyInfoList.Count > 0)
                    {
                        // Properties are ordered ascending by FieldAttribute.Order, e.g. Orders 3,
                        // 1, 2 become 1, 2, 3. The comparer reads the attribute from both sides,
                        // so each kept property is expected to carry a FieldAttribute; List.Sort
                        // is unstable, so properties with equal Order have no guaranteed relative
                        // order.
                        PropertyInfoList.Sort(
                            delegate(PropertyInfo x, PropertyInfo y)
                            {
                                int xValueInt = ((FieldAttribute)Attribute.GetCustomAttribute(x, typeof(FieldAttribute))).Order;
                                int yValueInt = ((FieldAttribute)Attribute.GetCustomAttribute(y, typeof(FieldAttribute))).Order;
                                if (xValueInt == yValueInt)
                                {
                                    return 0;
                                }
                                if (xValueInt > yValueInt)
                                {
                                    return 1;
                                }
                                return -1;
                            });
                    }
                    else
                    {
                        // A type with no kept properties is logged but still cached as an empty
                        // array, so later calls return the empty array without rescanning or
                        // logging again.
                        MyLog.Record("DataBase EntityPropertyInFo", "EntityName:" + Key);
                    }
                    EntityProList = PropertyInfoList.ToArray();
                    CacheEntityPropertyInFo.Add(Key, EntityProList);
                }
            }
            catch (Exception ex)
            {
                // If anything above throws, nothing is cached for the type and the method returns
                // null, which EntityTypeToFields checks before iterating.
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(CacheEntityPropertyInFo);
            }
            return EntityProList;
        }
        /// <summary>
        /// 初始化数据库
        /// </summary>
        /// <returns>初始化结果</returns>
        public bool InitDataBase()
        {
            // Status is cleared first so that callers see false for the whole time initialization
            // is running or after it fails.
            this.DataBaseStatus = false;
            try
            {
                LockManage.LockFlagEnter(LockInitDataBase);
                // CreateDataBase is provider-specific; only when it reports success are the object
                // list loaded and the tables reconciled. DataBaseStatus becomes true as soon as
                // LoadDbObjectInFo and InitTable return without throwing.
                if (CreateDataBase())
                {
                    LoadDbObjectInFo();
                    InitTable();
                    DataBaseStatus = true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(LockInitDataBase);
            }
            return DataBaseStatus;
        }

        /// <summary>
        ///  制造数据库连接字段
        /// </summary>
        /// <returns>数据库连接字段</returns>
        protected string MakeDBConnectionString()
        {
            // Starts from the provider's format and substitutes each #Token# placeholder; e.g. a
            // format "Data Source=#DataBasePath#" with DataBasePath "app.db" becomes "Data
            // Source=app.db".
            string DbConnectionString = this.DataBaseConnectionFormat;
            try
            {
                // String.Replace with a null replacement removes the token, so an unset UserID or
                // Password leaves that spot empty; a null format throws here, is recorded, and
                // null is returned.
                DbConnectionString = DbConnectionString.Replace("#DataBasePath#", this.DataBasePath);
                DbConnectionString = DbConnectionString.Replace("#DataBaseName#", this.DataBaseName);
                DbConnectionString = DbConnectionString.Replace("#UserID#", this.UserID);
                DbConnectionString = DbConnectionString.Replace("#Password#", this.Password);
                // CommandTimeout is an int field, so #TimeOut# always receives a number, 30 unless
                // changed.
                DbConnectionString = DbConnectionString.Replace("#TimeOut#", this.CommandTimeout.ToString());
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return DbConnectionString;
        }

        /// <summary>
        ///  初始化数据库结构(此操作会创建<see cref="SysObjectInFo"/>、<see cref="SysTableFieldInFo"/>、<see cref="SysKeyCountInFo"/>三张系统表)
        /// </summary>
        /// <returns>初始化所有表是否成功</returns>
        protected bool InitTable()
        {
            // Result is true only when AppTableParamInFos holds at least one entry after the
            // system tables are handled; individual table failures are reflected in each
            // TableParamModel.Status rather than in this return value.
            bool Result = false;
            try
            {
                // The three system table sets are created here and reused by RecordTableVersion,
                // UpdateKeyConfig, MakeNewKey and SetKeyValue, so this must run before any of
                // those.
                SysObjectInFoDbSet = new DbTableSet<SysObjectInFo>(this);
                SysTableFieldInFoDbSet = new DbTableSet<SysTableFieldInFo>(this);
                SysKeyCountInFoDbSet = new DbTableSet<SysKeyCountInFo>(this);
                // Object names are compared upper-cased, so a table present as "sysobjectinfos"
                // counts as existing for "SysObjectInFos". The create statement runs only when the
                // table is absent and a matching model is registered.
                if (this.DbObjectInFos.Find(x => x.Name.ToUpper().Equals(this.SysObjectInFoDbSet.TableName.ToUpper())) == null)
                {
                    if (AppTableParamInFos.ContainsKey(this.SysObjectInFoDbSet.TableName))
                    {
                        // The CREATE statement comes from the registered TableParamModel; its
                        // Status records Create on success or Error on failure for later
                        // reconciliation.
                        if (this.SysExecuteNonQuery(AppTableParamInFos[this.SysObjectInFoDbSet.TableName].CreateTableSql, null))
                        {
                            AppTableParamInFos[this.SysObjectInFoDbSet.TableName].Status = ObjectStatusOption.Create;
                        }
                        else
                        {
                            AppTableParamInFos[this.SysObjectInFoDbSet.TableName].Status = ObjectStatusOption.Error;
                        }
                    }
                }
                if (this.DbObjectInFos.Find(x => x.Name.ToUpper().Equals(SysTableFieldInFoDbSet.TableName.ToUpper())) == null)
                {
                    if (AppTableParamInFos.ContainsKey(this.SysTableFieldInFoDbSet.TableName))
                    {
                        if (this.SysExecuteNonQuery(AppTableParamInFos[this.SysTableFieldInFoDbSet.TableName].CreateTableSql, null))
                        {
                            AppTableParamInFos[this.SysTableFieldInFoDbSet.TableName].Status = ObjectStatusOption.Create;
                        }
                        else
                        {
                            AppTableParamInFos[this.SysTableFieldInFoDbSet.TableName].Status = ObjectStatusOption.Error;
                        }
                    }
                }

                if (this.DbObjectInFos.Find(x => x.Name.ToUpper().Equals(SysKeyCountInFoDbSet.TableName.ToUpper())) == null)
                {
                    if (AppTableParamInFos.ContainsKey(this.SysKeyCountInFoDbSet.TableName))
                    {
                        // The in-memory key counters are discarded whenever the counter table is
                        // being created afresh, so no cached counter outlives a newly created
                        // counter table.
                        CacheKeyCountList = new Dictionary<string, SysKeyCountInFo>();
                        if (this.SysExecuteNonQuery(AppTableParamInFos[this.SysKeyCountInFoDbSet.TableName].CreateTableSql, null))
                        {
                            AppTableParamInFos[this.SysKeyCountInFoDbSet.TableName].Status = ObjectStatusOption.Create;
                        }
                        else
                        {
                            AppTableParamInFos[this.SysKeyCountInFoDbSet.TableName].Status = ObjectStatusOption.Error;
                        }
                    }
                }

                // Each registered model, system tables included, is passed through
                // HandleTableParamChange, which creates missing tables and aligns existing ones;
                // its individual results are not collected here.
                if (AppTableParamInFos != null && AppTableParamInFos.Count > 0)
                {
                    foreach (KeyValuePair<string, TableParamModel> Item in AppTableParamInFos)
                    {
                         HandleTableParamChange(Item.Value);
                    }
                    Result = true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Result;
        }

        /// <summary>
        /// 处理表结构变化
        /// </summary>
        /// <param name="TableParam">表结构</param>
        /// <returns>处理表结构变化是否成功</returns>
        internal bool HandleTableParamChange(TableParamModel TableParam)
        {
            // Brings one table in line with its model: creates it when the database lacks it, or
            // for a table whose Status is Create compares column by column and applies additions,
            // alterations and index changes. Returns true when anything was created, changed or
            // marked for dropping.
            bool Result = false;
            if (TableParam != null && !string.IsNullOrEmpty(TableParam.Name))
            {
                try
                {
                    // The table name string is the lock key, so work on the same table from
                    // GetDbTableSet and InitTable is serialized through LockManage by name.
                    LockManage.LockFlagEnter(TableParam.Name);
                    // The object list is reloaded on every call so a table created moments
                    // earlier, for example by InitTable, is seen as existing.
                    this.LoadDbObjectInFo();
                    if (this.DbObjectInFos.Find(x => x.Name.ToUpper().Equals(TableParam.Name.ToUpper())) != null)
                    {
                        // Existing tables are only diffed when their model Status is Create; any
                        // other status skips the comparison and Result stays false.
                        if (TableParam.Status == ObjectStatusOption.Create)
                        {
                            //打开同时检测数据库结构变化并改正
                            Dictionary<string, SysTableFieldInFo> DbFieldInFos = GetDbTableFileInFos(TableParam.Name);
                            // A null column map from the provider means no comparison is made and
                            // the table is left as is.
                            if (DbFieldInFos != null)
                            {
                                //添加的字段
                                List<SysTableFieldInFo> AddFieldList = new List<SysTableFieldInFo>();
                                //修改字段
                                List<SysTableFieldInFo> AlterFieldList = new List<SysTableFieldInFo>();
                                //是否修改索引
                                bool IsAlterIndex = false;
                                //索引列表
                                List<SysTableFieldInFo> IndexFieldList = new List<SysTableFieldInFo>();
                                // Keys of TableParam.Fields are matched exactly against the
                                // provider's column keys; a model field missing from the database
                                // goes to AddFieldList.
                                foreach (KeyValuePair<string, SysTableFieldInFo> OperationFieldItem in TableParam.Fields)
                                {
                                    if (DbFieldInFos.ContainsKey(OperationFieldItem.Key))
                                    {
                                        SysTableFieldInFo DbFieldInfo = DbFieldInFos[OperationFieldItem.Key];
                                        //字段是否修改
                                        bool IsAlterField = false;
                                        // A column needs altering when its type text differs after
                                        // trimming and upper-casing, or when nullability or
                                        // primary-key membership differs.
                                        if (!OperationFieldItem.Value.DbType.Trim().ToUpper().Equals(DbFieldInfo.DbType.Trim().ToUpper()))
                                        {
                                            IsAlterField = true;
                                        }
                                        if (OperationFieldItem.Value.AllowDBNull != DbFieldInfo.AllowDBNull)
                                        {
                                            IsAlterField = true;
                                        }

                                        if (OperationFieldItem.Value.PrimaryKey != DbFieldInfo.PrimaryKey)
                                        {
                                            IsAlterField = true;
                                        }
                                        // Length and scale only trigger an alteration when the
                                        // model asks for more than the database has: a model
                                        // length of 200 against 100 alters, 50 against 100 does
                                        // not.
                                        if (OperationFieldItem.Value.DbLength > DbFieldInfo.DbLength)
                                        {
                                            IsAlterField = true;
                                        }
                                        if (OperationFieldItem.Value.DbScale > DbFieldInfo.DbScale)
                                        {
                                            IsAlterField = true;
                                        }
                                        // Defaults are compared trimmed and upper-cased, except
                                        // that identity definitions starting with IDENTITY are
                                        // never compared; "'abc'" against "'ABC'" counts as equal.
                                        if (OperationFieldItem.Value.DefaultValue != null)
                                        {
                                            if (!OperationFieldItem.Value.DefaultValue.Trim().ToUpper().StartsWith("IDENTITY") && !OperationFieldItem.Value.DefaultValue.Trim().ToUpper().Equals(DbFieldInfo.DefaultValue.Trim().ToUpper()))
                                            {
                                                IsAlterField = true;
                                            }
                                        }
                                        // Index differences do not mark the column as altered;
                                        // they only set the flag that makes SetTableIndex run once
                                        // for the whole table.
                                        if (OperationFieldItem.Value.IsIndex != DbFieldInfo.IsIndex)
                                        {
                                            IsAlterIndex = true;
                                        }

                                        // Every indexed existing field is collected, changed or
                                        // not, so SetTableIndex receives the complete index set
                                        // for the table.
                                        if (OperationFieldItem.Value.IsIndex)
                                        {
                                            IndexFieldList.Add(OperationFieldItem.Value);
                                        }

                                        if (IsAlterField)
                                        {
                                            AlterFieldList.Add(OperationFieldItem.Value);
                                        }
                                        // Each matched column is removed from the database map, so
                                        // whatever remains after the loop exists in the database
                                        // but not in the model.
                                        DbFieldInFos.Remove(OperationFieldItem.Key);//移除已经处理过的字段进行即可判定是否需要删除字段//DbFieldInFos剩于字段为需要删除的字段

                                    }
                                    else
                                    {
                                        // Fields with no matching column are only collected here;
                                        // they are added in one AddTableField call after the loop.
                                        AddFieldList.Add(OperationFieldItem.Value);
                                    }
                                }
                                // Status is reset to Initial and then overwritten by each step
                                // that runs, so the value left is that of the last step; Result
                                // becomes true if any step succeeded.
                                TableParam.Status = ObjectStatusOption.Initial;
                                if (AddFieldList.Count > 0)
                                {
                                    // AddTableField, AlterTableField and SetTableIndex are
                                    // provider overrides; each failure appends its own text to
                                    // StatusMsg and writes a MakeTableLog entry naming the table
                                    // and DataBasePath.
                                    if (AddTableField(TableParam.Name, AddFieldList))
                                    {
                                        TableParam.Status = ObjectStatusOption.Update;
                                        Result = true;
                                    }
                                    else
                                    {
                                        TableParam.Status = ObjectStatusOption.Error;
                                        TableParam.StatusMsg = TableParam.StatusMsg + "添加表字段失败！";
                                        MyLog.Record(TableParam.Name + "AddField", "DbContennt:" + this.DataBasePath + "Msg:" + TableParam.StatusMsg, "MakeTableLog");
                                    }
                                }
                                if (AlterFieldList.Count > 0)
                                {
                                    if (AlterTableField(TableParam.Name, AlterFieldList))
                                    {
                                        TableParam.Status = ObjectStatusOption.Update;
                                        Result = true;
                                    }
                                    else
                                    {
                                        TableParam.Status = ObjectStatusOption.Error;
                                        TableParam.StatusMsg = TableParam.StatusMsg + "修改表字段失败！";
                                        MyLog.Record(TableParam.Name + "AlterField", "DbContennt:" + this.DataBasePath + "Msg:" + TableParam.StatusMsg, "MakeTableLog");
                                    }
                                }

                                // SetTableIndex runs only when at least one existing field's
                                // IsIndex differs from the database.
                                if (IsAlterIndex)
                                {
                                    if (SetTableIndex(TableParam.Name, IndexFieldList))
                                    {
                                        TableParam.Status = ObjectStatusOption.Update;
                                        Result = true;
                                    }
                                    else
                                    {
                                        TableParam.Status = ObjectStatusOption.Error;
                                        TableParam.StatusMsg = TableParam.StatusMsg + "设置表索引失败！";
                                        MyLog.Record(TableParam.Name + "IndexChange", "DbContennt:" + this.DataBasePath + "Msg:" + TableParam.StatusMsg, "MakeTableLog");
                                    }
                                }

                                // Extra database columns are not dropped here; their names are
                                // stored in DropFieldNames and GetDbTableSet passes them to
                                // DropTableField after this method returns true.
                                if (DbFieldInFos.Count > 0)
                                {
                                    TableParam.DropFieldNames = new List<string>();
                                    foreach (string DropFieldName in DbFieldInFos.Keys)
                                    {
                                        TableParam.DropFieldNames.Add(DropFieldName);
                                    }
                                    TableParam.Status = ObjectStatusOption.Update;
                                    Result = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A table absent from the database is created from the model's
                        // CreateTableSql; no column comparison happens in this branch.
                        if (SysExecuteNonQuery(TableParam.CreateTableSql, null))
                        {
                            TableParam.Status = ObjectStatusOption.Create;
                            Result = true;
                        }
                        else
                        {
                            TableParam.Status = ObjectStatusOption.Error;
                            TableParam.StatusMsg = "建立表失败！";
                            MyLog.Record(TableParam.Name + "CreateTable", "DbContennt:" + this.DataBasePath + "Msg:" + TableParam.StatusMsg, "MakeTableLog");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including one from a provider override, leaves Status as
                    // Default with the exception message, and the name lock is still released in
                    // finally.
                    TableParam.Status = ObjectStatusOption.Default;
                    TableParam.StatusMsg = ex.Message;
                    MyException.Record(ex, ExceptionType.SQL);
                }
                finally
                {
                    LockManage.LockFlagExit(TableParam.Name);
                }
            }
            return Result;
        }


        /// <summary>
        /// 纪录表版本
        /// </summary>
        /// <returns>纪录表版本</returns>
        internal bool RecordTableVersion(TableParamModel TableParam)
        {
            // Replaces the stored description of one table: its SysObjectInFo row and all of its
            // SysTableFieldInFo rows. Returns false if any step throws.
            bool Result = false;
            try
            {
                int OldVersion = 0;
                SysObjectInFo ObjInfo = new SysObjectInFo();
                ObjInfo.Name = TableParam.Name;
                // The lookup keeps the previous LastVersion; a table never recorded before gets 0.
                ObjInfo = SysObjectInFoDbSet.Find(ObjInfo);
                if (ObjInfo != null)
                {
                    OldVersion = ObjInfo.LastVersion;
                }

                // A fresh object is built rather than editing the found one, so only the values
                // set below are written, with Version taken from the model.
                ObjInfo = new SysObjectInFo();
                ObjInfo.Name = TableParam.Name;
                ObjInfo.Description = TableParam.Alias;
                ObjInfo.Version = TableParam.Versions;
                ObjInfo.LastVersion = OldVersion;
                ObjInfo.UpdateTime = System.DateTime.Now;
                ObjInfo.Status = TableParam.Status;
                ObjInfo.ObjectType = TableParam.TableType;
                // Remove followed by Add replaces any existing row for the name; both are applied
                // when SaveChanges is called below.
                this.SysObjectInFoDbSet.Remove(ObjInfo);
                this.SysObjectInFoDbSet.Add(ObjInfo);
                // All field rows for the table are removed through a filter text built with the
                // table name inside single quotes, then every model field is added again.
                this.SysTableFieldInFoDbSet.Remove("TableName='" + TableParam.Name + "'");
                foreach (KeyValuePair<string, SysTableFieldInFo> FieldItem in TableParam.Fields)
                {
                    // Fields that do not yet name their table are assigned it here, so every
                    // stored field row can be found by the filter above next time.
                    if (string.IsNullOrEmpty(FieldItem.Value.TableName))
                    {
                        FieldItem.Value.TableName = TableParam.Name;
                    }
                    this.SysTableFieldInFoDbSet.Add(FieldItem.Value);
                }
                // The object table is saved before the field table; an exception in either is
                // recorded and the method returns false.
                this.SysObjectInFoDbSet.SaveChanges();
                this.SysTableFieldInFoDbSet.SaveChanges();
                Result = true;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Result;
        }
        #endregion

        #region Operation

        /// <summary>
        /// 缓存表JSON序列
        /// </summary>
        [Field(NotToConvert =NotToConvertOption.NotToDataBase | NotToConvertOption.NotToJson)]
        public Dictionary<string, List<SQLExecuteNonQueryModel>> QuerySQLList { get; set; }

        /// <summary>
        /// 表数据是否有变化
        /// </summary>
         [Field(NotToConvert = NotToConvertOption.NotToDataBase | NotToConvertOption.NotToJson)]
        public Dictionary<string, bool> TableDataChangeStatus { get; set; }

        /// <summary>
        /// 添加记录表结构映象
        /// </summary>
        /// <typeparam name="T">表对象类</typeparam>
        /// <param name="DbTableSet">表结构</param>
        /// <returns>操作结果</returns>
        internal bool AddCacheDbTableSet<T>(DbTableSet<T> DbTableSet) where T : class,new()
        {
            // Registers a table set under its table name; a name already present keeps its first
            // registration and the call still returns true. A null set returns false.
            bool Result = false;
            if (DbTableSet != null)
            {
                try
                {
                    // The map stores object because sets of different entity types share it;
                    // GetDbTableSet casts entries back to DbTableSet<T>.
                    if (!CacheDbTableSetList.ContainsKey(DbTableSet.TableName))
                    {
                        CacheDbTableSetList.Add(DbTableSet.TableName, DbTableSet);
                    }
                    Result = true;
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
            }
            return Result;
        }

        /// <summary>
        /// 获取相应实体类数据表结构
        /// </summary>
        /// <typeparam name="T">实体类</typeparam>
        /// <param name="TableName">表名</param>
        /// <returns>作为数据实体类</returns>
        public DbTableSet<T> GetDbTableSet<T>(string TableName = "") where T : class,new()
        {
            // Returns the cached table set for a name or builds a new one, reconciling the schema
            // through HandleTableParamChange and recording its version when anything changed.
            // Returns null if an exception occurs.
            DbTableSet<T> TableSet = null;
            try
            {
                // The cache map itself is the LockManage key, so lookups, evictions and rebuilds
                // for every table run one at a time.
                LockManage.LockFlagEnter(CacheDbTableSetList);
                if (string.IsNullOrEmpty(TableName))
                {
                    // Without an explicit name the entity type name plus TableNamePluralValue is
                    // used: entity User maps to table "Users".
                    TableName = typeof(T).Name + DataBase.IDataBase.TableNamePluralValue;
                }
                if (CacheDbTableSetList.ContainsKey(TableName))
                {
                    // The cast fails if the name was registered for a different entity type; the
                    // exception is recorded and null is returned.
                    TableSet = (DbTableSet<T>)CacheDbTableSetList[TableName];
                    // A cached set whose TableStatus is false is evicted and logged, then rebuilt
                    // below as if it had never been cached.
                    if(!TableSet.TableStatus)
                    {
                        CacheDbTableSetList.Remove(TableName);
                        MyLog.Record(TableName + "AgainCreateTable", "DbContennt:" + this.DataBasePath + "Msg:" + TableSet.TableStatusMsg, "MakeTableLog");
                        TableSet = null;
                    }
                }
                if (TableSet == null)
                {
                    // The new set is constructed with this database and name, and its TableParam
                    // is handed to HandleTableParamChange.
                    TableSet = new DbTableSet<T>(this, TableName);
                    // Only a reconciliation that changed something leads to dropping extra columns
                    // and recording a new version row.
                    if (HandleTableParamChange(TableSet.TableParam))
                    {
                        if (TableSet.TableParam.DropFieldNames != null && TableSet.TableParam.DropFieldNames.Count > 0)
                        {
                            // Columns collected in DropFieldNames are dropped now, after additions
                            // and alterations have been applied.
                            DropTableField(TableSet.TableParam.Name,TableSet.TableParam.DropFieldNames);
                        }
                        RecordTableVersion(TableSet.TableParam);
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(CacheDbTableSetList);
            }
            return TableSet;
        }

        /// <summary>
        /// 读取表查询语句指令
        /// </summary>
        /// <returns></returns>
        internal virtual bool MakeTableQuerySQL(TableParamModel TableParam)
        {
            // Builds the standard statements for one table from TableParam.Fields and stores each
            // on the model. Field order follows the dictionary's enumeration, and every value is
            // bound as @FieldName. Returns false only on an exception.
            bool Result = false;
            try
            {
                string Comma = string.Empty;
                StringBuilder SqlCommand = new StringBuilder();
                StringBuilder WhereCommand = new StringBuilder();
                //Insert
                string SplitComma = string.Empty;
                string WhereSplitComma = string.Empty;

                SqlCommand = new StringBuilder();
                StringBuilder ValueCommand = new StringBuilder();
                //生成Add语句
                Comma = string.Empty;
                SplitComma = string.Empty;
                // For fields Id (the IntegerFieldName), Name and Age the result is "INSERT INTO
                // Users(Name,Age) Values(@Name,@Age)" followed by IntegerQuerySQL.
                SqlCommand.Append("INSERT INTO ");
                SqlCommand.Append(TableParam.Name);
                SqlCommand.Append("(");
                ValueCommand.Append(" Values");
                ValueCommand.Append("(");
                foreach (KeyValuePair<string, SysTableFieldInFo> FieldItem in TableParam.Fields)
                {
                    // Fields listed in DefaultValueFields and the integer field are left out so
                    // the database supplies their values.
                    if (!TableParam.DefaultValueFields.Contains(FieldItem.Key))
                    {
                        if (string.IsNullOrEmpty(TableParam.IntegerFieldName) || !TableParam.IntegerFieldName.Equals(FieldItem.Key))
                        {
                            if (!string.IsNullOrEmpty(Comma))
                            {
                                SqlCommand.Append(",");
                            }
                            if (!string.IsNullOrEmpty(SplitComma))
                            {
                                ValueCommand.Append(",");
                            }
                            SqlCommand.Append(FieldItem.Key);
                            ValueCommand.Append("@" + FieldItem.Key);
                            Comma = ",";
                            SplitComma = ",";
                        }
                    }
                }
                SqlCommand.Append(")");
                ValueCommand.Append(")");
                SqlCommand.Append(ValueCommand);
                // IntegerQuerySQL is appended only when the table has an integer field, so the
                // generated insert returns that value through the provider's text.
                if (!string.IsNullOrEmpty(TableParam.IntegerFieldName))
                { 
                    SqlCommand.Append(IntegerQuerySQL);
                }

                TableParam.AddQuerySQL = SqlCommand.ToString();

                //Update
                SqlCommand = new StringBuilder();
                WhereCommand = new StringBuilder();
                Comma = string.Empty;
                WhereSplitComma = string.Empty;
                // Every non-key field is assigned; for key Id and fields Name, Age this gives
                // "UPDATE Users SET Name=@Name,Age=@Age WHERE Id=@Id".
                SqlCommand.Append("UPDATE ");
                SqlCommand.Append(TableParam.Name);
                SqlCommand.Append(" SET ");
                foreach (KeyValuePair<string, SysTableFieldInFo> FieldItem in TableParam.Fields)
                {
                    if (!TableParam.PrimaryKeyFields.Contains(FieldItem.Key))
                    {
                        if (!string.IsNullOrEmpty(Comma))
                        {
                            SqlCommand.Append(",");
                        }
                        SqlCommand.Append(FieldItem.Key + "=" + "@" + FieldItem.Key);
                        Comma = ",";
                    }
                }
                // Composite keys are joined with AND, e.g. " WHERE A=@A AND B=@B"; with no primary
                // key fields no WHERE clause is appended.
                foreach (string PrimaryKey in TableParam.PrimaryKeyFields)
                {
                    if (string.IsNullOrEmpty(WhereSplitComma))
                    {
                        WhereCommand.Append(" WHERE ");
                    }
                    else
                    {
                        WhereCommand.Append(WhereSplitComma);
                    }
                    WhereCommand.Append(PrimaryKey + "=" + "@" + PrimaryKey);
                    WhereSplitComma = " AND ";
                }
                SqlCommand.Append(WhereCommand);
                TableParam.UpdateQuerySQL = SqlCommand.ToString();

                //Delete
                SqlCommand = new StringBuilder();

                WhereSplitComma = string.Empty;
                // Uses the same key condition as UPDATE, e.g. "DELETE FROM Users WHERE Id=@Id";
                // with no primary key fields no condition is appended.
                SqlCommand.Append("DELETE FROM ");
                SqlCommand.Append(TableParam.Name);
                foreach (string PrimaryKey in TableParam.PrimaryKeyFields)
                {
                    if (string.IsNullOrEmpty(WhereSplitComma))
                    {
                        SqlCommand.Append(" WHERE ");
                    }
                    else
                    {
                        SqlCommand.Append(WhereSplitComma);
                    }
                    SqlCommand.Append(PrimaryKey + "=" + "@" + PrimaryKey);
                    WhereSplitComma = " AND ";
                }
                TableParam.DeleteQuerySQL = SqlCommand.ToString();




                //Select
                SqlCommand = new StringBuilder();
                Comma = string.Empty;
                // Lists all fields explicitly, e.g. "SELECT Id,Name,Age FROM Users", so result
                // columns line up with the model fields.
                SqlCommand.Append("SELECT ");
                foreach (KeyValuePair<string, SysTableFieldInFo> FieldItem in TableParam.Fields)
                {
                    if (!string.IsNullOrEmpty(Comma))
                    {
                        SqlCommand.Append(",");
                    }
                    SqlCommand.Append(FieldItem.Key);
                    Comma = ",";
                }
                SqlCommand.Append(" FROM ");
                SqlCommand.Append(TableParam.Name);
                TableParam.SelectQuerySQL = SqlCommand.ToString();


                SqlCommand = new StringBuilder();
                Comma = string.Empty;

                SqlCommand.Append("SELECT ");
                // Key columns are joined with +, so keys A and B give "SELECT COUNT(A+B) AS Num
                // FROM T"; without keys it is "COUNT(*) AS Num".
                if (TableParam.PrimaryKeyFields.Count > 0)
                {
                    StringBuilder PrimaryKeyCommand = new StringBuilder();
                    foreach (string PrimaryKey in TableParam.PrimaryKeyFields)
                    {
                        if (!string.IsNullOrEmpty(PrimaryKeyCommand.ToString()))
                        {
                            PrimaryKeyCommand.Append("+");
                        }
                        PrimaryKeyCommand.Append(PrimaryKey);
                    }
                    SqlCommand.Append("COUNT(" + PrimaryKeyCommand.ToString() + ") " + "AS Num");
                }
                else
                {
                    SqlCommand.Append("COUNT(*) AS Num");
                }
                SqlCommand.Append(" FROM ");
                SqlCommand.Append(TableParam.Name);
                TableParam.GetCountQuerySQL = SqlCommand.ToString();

                #region Find


                // Same column list as SELECT with the key condition, e.g. "SELECT Id,Name FROM
                // Users WHERE Id=@Id".
                SqlCommand = new StringBuilder();
                WhereCommand = new StringBuilder();
                Comma = string.Empty;
                WhereSplitComma = string.Empty;
                SqlCommand.Append("SELECT ");
                foreach (KeyValuePair<string, SysTableFieldInFo> FieldItem in TableParam.Fields)
                {
                    if (!string.IsNullOrEmpty(Comma))
                    {
                        SqlCommand.Append(",");
                    }
                    SqlCommand.Append(FieldItem.Key);
                    Comma = ",";
                }
                foreach (string PrimaryKey in TableParam.PrimaryKeyFields)
                {
                    if (string.IsNullOrEmpty(WhereSplitComma))
                    {
                        WhereCommand.Append(" WHERE ");
                    }
                    else
                    {
                        WhereCommand.Append(WhereSplitComma);
                    }
                    WhereCommand.Append(PrimaryKey + "=" + "@" + PrimaryKey);
                    WhereSplitComma = " AND ";
                }
                SqlCommand.Append(" FROM ");
                SqlCommand.Append(TableParam.Name);
                SqlCommand.Append(WhereCommand);
                TableParam.FindQuerySQL = SqlCommand.ToString();

                #endregion

                #region PageNation
                // The paging text keeps composite-format placeholders for the caller: {2} directly
                // after the table name, then LIMIT {0} OFFSET {1}.
                SqlCommand = new StringBuilder();
                WhereCommand = new StringBuilder();
                Comma = string.Empty;
                WhereSplitComma = string.Empty;
                SqlCommand.Append("SELECT ");
                foreach (KeyValuePair<string, SysTableFieldInFo> FieldItem in TableParam.Fields)
                {
                    if (!string.IsNullOrEmpty(Comma))
                    {
                        SqlCommand.Append(",");
                    }
                    SqlCommand.Append(FieldItem.Key);
                    Comma = ",";
                }
                SqlCommand.Append(" FROM ");
                SqlCommand.Append(TableParam.Name);
                SqlCommand.Append("{2}");
                SqlCommand.Append(" LIMIT {0} OFFSET {1} ");
                TableParam.PagingQuerySQL = SqlCommand.ToString();
                #endregion
                Result = true;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Result;
        }

        /// <summary>
        ///获取字段类型
        /// </summary>
        /// <param name="Field">字段</param>
        /// <returns>获取字段类型</returns>
        internal virtual string GetDbType(SysTableFieldInFo Field)
        {
            // Turns a field's DbType into column type text with size: NVARCHAR length 50 gives
            // "NVARCHAR(50)" and DECIMAL with length 18 and scale 2 gives "DECIMAL(18,2)". Other
            // types are returned unchanged, and a null field returns an empty string.
            string DataBaseType = string.Empty;
            try
            {
                if (Field != null)
                {
                    DataBaseType = Field.DbType;
                    // The checks use Contains on the upper-cased text, so NVARCHAR must be tested
                    // before VARCHAR and VARCHAR before CHAR; a type "nvarchar" therefore becomes
                    // "NVARCHAR(n)" and not "CHAR(n)".
                    if (DataBaseType.ToUpper().Contains("NVARCHAR"))
                    {
                        DataBaseType = "NVARCHAR" + '(' + Field.DbLength.ToString() + ')';
                    }
                    else if (DataBaseType.ToUpper().Contains("VARCHAR"))
                    {
                        DataBaseType = "VARCHAR" + '(' + Field.DbLength.ToString() + ')';
                    }
                    else if (DataBaseType.ToUpper().Contains("CHAR"))
                    {
                        DataBaseType = "CHAR" + '(' + Field.DbLength.ToString() + ')';
                    }
                    else if (DataBaseType.ToUpper().Contains("DECIMAL"))
                    {
                        DataBaseType = "DECIMAL" + '(' + Field.DbLength.ToString() + "," + Field.DbScale + ')';
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return DataBaseType;
        }

        /// <summary>
        /// 设置键的默认值
        /// </summary>
        /// <param name="Field">字段</param>
        /// <returns>设置默认值结果</returns>
        internal string GetDefaultValue(SysTableFieldInFo Field)
        {
            // Returns the default expression for a field, or an empty string when there is none.
            // Identity definitions are never returned as defaults, and a null Field throws inside
            // the try and yields an empty string.
            string DefaultValue = string.Empty;
            try
            {
                // Values starting with IDENTITY in any letter case are skipped, so "IDENTITY(1,1)"
                // gives an empty result.
                if (Field.DefaultValue != null && !string.IsNullOrEmpty(Field.DefaultValue) && (!Field.DefaultValue.ToUpper().StartsWith("IDENTITY")))
                {
                    DefaultValue = Field.DefaultValue;
                }
                // Only non-nullable fields that already have a default get a type-based literal; a
                // nullable field with default "5" returns "5".
                if (!Field.AllowDBNull&&!string.IsNullOrEmpty(DefaultValue))
                {
                    // Type.GetType resolves full names of core types such as System.DateTime; an
                    // unresolved name yields "''".
                    Type FieldType = System.Type.GetType(Field.DataType);
                    if (FieldType != null)
                    {
                        switch (FieldType.Name)
                        {
                            case "DateTime":
                                // A non-nullable DateTime field with a default gets the expression
                                // DATETIME('NOW','LOCALTIME'), which is SQLite date syntax.
                                DefaultValue = "DATETIME('NOW','LOCALTIME')";
                                break;
                            case "Boolean":
                                DefaultValue = "0";
                                break;
                            case "Int32":
                                DefaultValue = "0";
                                break;
                            case "Int64":
                                DefaultValue = "0";
                                break;
                            case "Double":
                            case "Decimal":
                                DefaultValue = "0";
                                break;
                            default:
                                DefaultValue = "''";
                                break;
                        }
                    }
                    else
                    {
                        DefaultValue = "''";
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return DefaultValue;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns>操作数量</returns>
        public virtual int SaveChanges()
        {
            // Flushes the queued commands of every registered table and returns the total reported
            // by ExecuteNonQuery; does nothing and returns 0 while DataBaseStatus is false.
            int Result = 0;
            if (DataBaseStatus)
            {
                try
                {
                    // The keys are copied into a list so the loop is not affected if
                    // AppTableParamInFos changes while it runs; tables queued in QuerySQLList
                    // without a registered model are not flushed here.
                    List<String> TableNameLst = new List<string>(AppTableParamInFos.Keys);
                    foreach (string TableName in TableNameLst)
                    {
                        List<SQLExecuteNonQueryModel> SqlList = GetTableQuerySQLCommand(TableName);
                        if (SqlList != null && SqlList.Count > 0)
                        {
                            // Each table's commands run in one ExecuteNonQuery batch, and the
                            // table is then flagged changed for GetTableDataChangeStatus.
                            Result = Result + ExecuteNonQuery(SqlList,TableName);
                            this.SetTableDataChangeStatus(TableName, true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception stops the loop, so tables after the failing one stay queued for
                    // the next call.
                    MyException.Record(ex, ExceptionType.SQL);
                }
            }
            return Result;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns>操作数量</returns>
        public virtual int SaveChanges(string TableName)
        {
            // Same flush as SaveChanges() but for one table, which need not be registered in
            // AppTableParamInFos; returns 0 when nothing is queued.
            int Result = 0;
            if (DataBaseStatus)
            {
                try
                {
                    List<SQLExecuteNonQueryModel> SqlList = GetTableQuerySQLCommand(TableName);
                    if (SqlList != null && SqlList.Count > 0)
                    {
                        Result = Result + ExecuteNonQuery(SqlList,TableName);
                        this.SetTableDataChangeStatus(TableName, true);
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex, ExceptionType.SQL);
                }
            }
            return Result;
        }

        /// <summary>
        /// 设置实体的值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="NewEntity"></param>
        /// <param name="Prop"></param>
        /// <param name="Value"></param>
        protected virtual void SetEntityValue<T>(T NewEntity, PropertyInfo Prop, string Value)
        {
            // Converts a text value to the property's type and assigns it. Empty or unparsable
            // input falls back to that type's zero value instead of failing, and a null entity is
            // ignored.
            try
            {
                if (NewEntity != null)
                {
                    switch (Prop.PropertyType.Name)
                    {
                        // Strings are stored as given, including null or empty.
                        case "String": Prop.SetValue(NewEntity, Value, null); break;
                        // Empty text or text Convert.ToDateTime cannot parse, which uses the
                        // current culture, both give DateTime.MinValue.
                        case "DateTime":
                            {
                                try
                                {
                                    if (!string.IsNullOrEmpty(Value))
                                    {
                                        Prop.SetValue(NewEntity, Convert.ToDateTime(Value), null);
                                    }
                                    else
                                    {
                                        Prop.SetValue(NewEntity, System.DateTime.MinValue, null);
                                    }
                                }
                                catch
                                {
                                    Prop.SetValue(NewEntity, System.DateTime.MinValue, null);
                                }
                                break;
                            }
                        // "True" and "False" parse directly; any other text reaches the catch,
                        // where "1" gives true and everything else gives false.
                        case "Boolean":
                            {
                                try
                                {
                                    if (!string.IsNullOrEmpty(Value))
                                    {
                                        Prop.SetValue(NewEntity, Convert.ToBoolean(Value), null);
                                    }
                                    else
                                    {
                                        Prop.SetValue(NewEntity, false, null);
                                    }
                                }
                                catch
                                {
                                    if (!string.IsNullOrEmpty(Value))
                                    {
                                        if (Value.Trim().Equals("1"))
                                        {
                                            Prop.SetValue(NewEntity, true, null);
                                        }
                                        else
                                        {
                                            Prop.SetValue(NewEntity, false, null);
                                        }
                                    }
                                    else
                                    {
                                        Prop.SetValue(NewEntity, false, null);
                                    }
                                }
                                break;
                            }
                        // Int32, Int64, Double and Decimal all follow the same pattern: empty or
                        // unparsable text, including out-of-range numbers, gives 0 of the matching
                        // type.
                        case "Int32":
                            {
                                try
                                {
                                    if (!string.IsNullOrEmpty(Value))
                                    {
                                        Prop.SetValue(NewEntity, Convert.ToInt32(Value), null);
                                    }
                                    else
                                    {
                                        Prop.SetValue(NewEntity, 0, null);
                                    }
                                }
                                catch
                                {
                                    Prop.SetValue(NewEntity, 0, null);
                                }
                                break;
                            }
                        case "Int64":
                            {
                                try
                                {
                                    if (!string.IsNullOrEmpty(Value))
                                    {
                                        Prop.SetValue(NewEntity, Convert.ToInt64(Value), null);
                                    }
                                    else
                                    {
                                        Prop.SetValue(NewEntity, 0L, null);
                                    }
                                }
                                catch
                                {
                                    Prop.SetValue(NewEntity, 0L, null);
                                }
                                break;
                            }
                        case "Double":
                            {
                                try
                                {
                                    if (!string.IsNullOrEmpty(Value))
                                    {
                                        Prop.SetValue(NewEntity, Convert.ToDouble(Value), null);
                                    }
                                    else
                                    {
                                        Prop.SetValue(NewEntity, 0D, null);
                                    }
                                }
                                catch
                                {
                                    Prop.SetValue(NewEntity, 0D, null);
                                }
                                break;
                            }
                        case "Decimal":
                            {
                                try
                                {
                                    if (!string.IsNullOrEmpty(Value))
                                    {
                                        Prop.SetValue(NewEntity, Convert.ToDecimal(Value), null);
                                    }
                                    else
                                    {
                                        Prop.SetValue(NewEntity, 0M, null);
                                    }
                                }
                                catch
                                {
                                    Prop.SetValue(NewEntity, 0M, null);
                                }
                                break;
                            }
                        // Types not listed, including nullable wrappers whose type name is
                        // Nullable`1, are routed by their base type name.
                        default:
                            {
                                string BaseTypeName = Prop.PropertyType.BaseType.Name;
                                switch (BaseTypeName)
                                {
                                    // Empty text leaves an enum property unchanged; any exception
                                    // while parsing is swallowed and also leaves it unchanged.
                                    case "Enum":
                                        {
                                            if (!string.IsNullOrEmpty(Value))
                                            {
                                                try
                                                {
                                                    if (CheckUtil.IsOnlyNumber(Value))
                                                    {
                                                        // Numeric text goes straight to Enum.Parse, so "5"
                                                        // is stored even when 5 is not a named member.
                                                        Prop.SetValue(NewEntity, Enum.Parse(Prop.PropertyType, Value), null);
                                                    }
                                                    else
                                                    {
                                                        // Enum.IsDefined matches names case-sensitively; a
                                                        // name that is not defined stores the member for
                                                        // value 0.
                                                        if (Enum.IsDefined(Prop.PropertyType, Value))
                                                        {
                                                            Prop.SetValue(NewEntity, Enum.Parse(Prop.PropertyType, Value, false), null);
                                                        }
                                                        else
                                                        {
                                                            Prop.SetValue(NewEntity, Enum.Parse(Prop.PropertyType, "0"), null);
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                            break;
                                        }
                                    // Any other type receives the raw string; a type that cannot
                                    // hold a string throws, and the exception is recorded by the
                                    // outer catch.
                                    default: Prop.SetValue(NewEntity, Value, null); break;
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
        }

        /// <summary>
        /// 处理SQL异常
        /// </summary>
        /// <param name="ex">数据库异常</param>
        /// <param name="Msg">附加消息</param>
        /// <returns>处理结果</returns>
        protected virtual bool SQLExceptionHandle(DbException ex, string Msg)
        {
            // Records the exception with its extra message and always returns true; overrides can
            // return false to signal other handling.
            bool Result = true;
            MyException.Record(ex, ExceptionType.SQL, Msg);
            return Result;
        }

        /// <summary>
        /// 打开数据库
        /// </summary>
        /// <returns></returns>
        protected abstract bool Open();
        /// <summary>
        /// 修改数据库密码
        /// </summary>
        /// <param name="NewPassword">新密码</param>
        /// <returns>修改是否成功</returns>
        public abstract bool ChangePassword(string NewPassword);
        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <returns></returns>
        protected abstract bool CreateDataBase();
        /// <summary>
        /// 删除数据库
        /// </summary>
        /// <returns></returns>
        public abstract bool DeleteDataBase();

        /// <summary>
        /// 加载数据库对象结构
        /// </summary>
        protected abstract void LoadDbObjectInFo();
        /// <summary>
        /// 查看数据结构是否正确
        /// </summary>
        /// <returns></returns>
        internal abstract Dictionary<string, SysTableFieldInFo> GetDbTableFileInFos(string TableName);
        /// <summary>
        /// 增加表字段
        /// </summary>
        /// <param name="FieldParams">字段属性</param>
        /// <returns></returns>
        protected abstract bool AddTableField(string TableName, List<SysTableFieldInFo> FieldParams);
        /// <summary>
        ///修改表字段
        /// </summary>
        /// <param name="FieldParams">字段属性</param>
        /// <returns></returns>
        protected abstract bool AlterTableField(string TableName, List<SysTableFieldInFo> FieldParams);
        /// <summary>
        ///设置表索引
        /// </summary>
        /// <param name="FieldParams">字段属性</param>
        /// <returns></returns>
        protected abstract bool SetTableIndex(string TableName, List<SysTableFieldInFo> FieldParams);

        /// <summary>
        /// 直接执行已知格式的指令
        /// </summary>
        /// <param name="CommandText">执行的指令</param>
        /// <returns>运行结果是否成功</returns>
        protected abstract bool SysExecuteNonQuery(string CommandText, params DbParameter[] Parameters);

        /// <summary>
        /// 直接执行已知格式的指令
        /// </summary>
        /// <param name="CommandText">执行的指令</param>
        /// <returns>返回执行结果集</returns>
        protected abstract DataTable SysExecuteReader(string CommandText, params DbParameter[] Parameters);
        /// <summary>
        /// 删除表字段
        /// </summary>
        /// <param name="FieldNames">字段名</param>
        /// <returns></returns>
        internal abstract bool DropTableField(string TableName, List<string> FieldNames);

        public bool DisposeIsClose=true;

        public abstract void Dispose();
        #endregion

        #region OperationMould
        /// <summary>
        /// 是否在操作数据库
        /// </summary>
        protected bool DataBaseOperationStatus;
        /// <summary>
        /// 是否读写分离
        /// </summary>
        public bool ReadWriteSeparation;
        /// <summary>
        /// 缓存数据库存操作时长
        /// </summary>
        [Field(NotToConvert=NotToConvertOption.NotToDataBase)]
        public int CommandTimeout=30;
        /// <summary>
        /// 缓存数据库锁集合
        /// </summary>
        protected List<DbLockModel> CacheDbLockModelList = new List<DbLockModel>();


        /// <summary>
        /// 事务队列锁
        /// </summary>
        protected object LockQuerySQLList = new object();
        /// <summary>
        /// 表变化锁
        /// </summary>
        protected object LockTableDataChangeStatus = new object();
        /// <summary>
        /// 取缓存的Key计数值锁
        /// </summary>
        protected object LockCacheKeyCountList = new object();
        /// <summary>
        /// 是否执行后台任务
        /// </summary>
        [Field(Name = "AutoHandlerON", Alias = "执行后台任务", DefaultValue = "True",Order=8)]
        public bool AutoHandlerON = true;

        /// <summary>
        /// 执行后台任务时间间隔,单位是秒
        /// </summary>
        [Field(Name = "AutoHandlerSleepTime", Alias = "后台任务间隔", DefaultValue = "60",Order=9)]
        public int AutoHandlerSleepTime = 60;
        /// <summary>
        /// 记录执行后台任务时间
        /// </summary>
        [Field(NotToConvert = NotToConvertOption.NotToDataBase)]
        protected DateTime AutoHandlerTime { get; set; }
        /// <summary>
        /// 是否进行后台任务
        /// </summary>
        [Field(NotToConvert = NotToConvertOption.NotToDataBase)]
        public bool AutoHandlerStatus { get; private set; }
        /// <summary>
        /// 后台任务锁
        /// </summary>
        protected object LockAutoHandlerTask = new object();
        /// <summary>
        /// 自动提交的任务缓存数量
        /// </summary>
        [Field(Name = "AutoHandlerTaskCount", Alias = "任务提交量", DefaultValue = "100",Order=10)]
        public int AutoHandlerTaskCount = 100;


        /// <summary>
        /// 缓存Key计数集合
        /// </summary>
        protected Dictionary<string, SysKeyCountInFo> CacheKeyCountList = new Dictionary<string, SysKeyCountInFo>();
        /// <summary>
        /// Key计数值是否变化
        /// </summary>
        protected bool CacheKeyCountChanges;

        /// <summary>
        /// 缓存表操作日志锁
        /// </summary>
        protected object LockTableOperationLogList = new object();
        /// <summary>
        /// 缓存表操作日志集合
        /// </summary>
        protected List<TableOperationLogModel> CacheTableOperationLogList = new List<TableOperationLogModel>();

        /// <summary>
        /// 订阅轮询表操作日志处理进程
        /// </summary>
        [Field(Name = "PollingRecordTableOperationLogHandlerON", Alias = "表操作日志记录", DefaultValue = "False",Order=7)]
        protected bool PollingRecordTableOperationLogHandlerON = false;
        /// <summary>
        /// 是否正在纪录表操作日志
        /// </summary>
        [Field(NotToConvert = NotToConvertOption.NotToDataBase)]
        protected bool RecordTableOperationLogStatus = false;

        /// <summary>
        /// 执行后台任务
        /// </summary>
        internal void RunHandlerTask()
        {
            // The running flag is checked before taking the lock, so a call made while a run is in
            // progress returns at once instead of waiting.
            if (!AutoHandlerStatus)
            {
                try
                {
                    // Order of work: persist key counters, write buffered operation logs, then
                    // flush queued commands if a threshold is met.
                    LockManage.LockFlagEnter(LockAutoHandlerTask);
                    //是否正在执行后台任务
                    AutoHandlerStatus = true;
                    //更新关键Key值
                    UpdateKeyConfig();
                    //纪录表操作日志
                    RecordTableOperationLog();
                    //达到提交次数提交
                    if (AutoHandlerON)
                    {
                        // The pending count is summed over all tables' queues while holding the
                        // queue lock, then released before deciding.
                        int TaskCount = 0;
                        try
                        {
                            LockManage.LockFlagEnter(LockQuerySQLList);
                            foreach (KeyValuePair<string, List<SQLExecuteNonQueryModel>> TableList in QuerySQLList)
                            {
                                TaskCount = TaskCount + TableList.Value.Count;
                            }
                        }
                        finally
                        {
                            LockManage.LockFlagExit(LockQuerySQLList);
                        }
                        if (TaskCount > 0)
                        {
                            // A flush happens when the deadline has passed or enough commands are
                            // waiting. With a 60-second interval and threshold 100: 30 commands at
                            // t = 20 s with deadline t = 30 s wait; at t = 30 s they are flushed
                            // and the next deadline is t = 90 s. The deadline starts at
                            // DateTime.MinValue, so the first run with pending work flushes.
                            if (System.DateTime.Now >= AutoHandlerTime || TaskCount >= AutoHandlerTaskCount)
                            {
                                // The next deadline is set before saving, so a failed save still
                                // waits a full interval unless the count threshold is reached.
                                AutoHandlerTime = System.DateTime.Now.AddSeconds(AutoHandlerSleepTime);
                                //执行提交各类任务
                                this.SaveChanges();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                finally
                {
                    //结束执行后台任务
                    AutoHandlerStatus = false;
                    // The flag is cleared in finally so one failing run does not block every later
                    // run.
                    LockManage.LockFlagExit(LockAutoHandlerTask);
                }
            }
        }
        /// <summary>
        /// 更新Key配置文件
        /// </summary>
        protected void UpdateKeyConfig()
        {
            // Writes every cached key counter back to the counter table when any of them changed
            // since the last write.
            try
            {
                LockManage.LockFlagEnter(LockCacheKeyCountList);
                if (CacheKeyCountList.Count > 0 && CacheKeyCountChanges)
                {
                    foreach (SysKeyCountInFo ki in CacheKeyCountList.Values)
                    {
                        this.SysKeyCountInFoDbSet.Update(ki);
                    }
                    this.SysKeyCountInFoDbSet.SaveChanges();
                    // The change flag is cleared only after SaveChanges returns; if saving throws,
                    // the flag stays set and the next background run tries again.
                    CacheKeyCountChanges = false;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            finally
            {
                LockManage.LockFlagExit(LockCacheKeyCountList);
            }
        }
        #region UUID
        /// <summary>
        /// 获得表的最大主键制造新的主键
        /// </summary>
        /// <returns>返回新产生的主键</returns>
        internal Int64 MakeNewKey(String TableName, String SuperiorKey)
        {
            // Hands out the next number for a table and optional parent key: the counter's current
            // value is returned, then incremented in memory. Returns 0 while DataBaseStatus is
            // false or on an exception.
            Int64 nwePrimaryKey = 0;
            if (DataBaseStatus)
            {
                try
                {
                    LockManage.LockFlagEnter(LockCacheKeyCountList);

                    SysKeyCountInFo keyI = new SysKeyCountInFo();
                    if (!String.IsNullOrEmpty(TableName))
                    {
                        // The counter key is the plain concatenation of table name and
                        // SuperiorKey, e.g. "Orders" and "7" give "Orders7".
                        string Key = TableName + SuperiorKey;
                        if (CacheKeyCountList.ContainsKey(Key))
                        {
                            keyI = CacheKeyCountList[Key];
                        }
                        else
                        {
                            keyI = new SysKeyCountInFo();
                            keyI.TableName = TableName;
                            keyI.SuperiorKey = SuperiorKey;
                            // On a cache miss the stored counter row is read; if none exists a new
                            // counter starting at 0 is created and queued for insertion.
                            keyI = SysKeyCountInFoDbSet.Find(keyI);
                            if (keyI == null)
                            {
                                keyI = new SysKeyCountInFo() { TableName = TableName, SuperiorKey = SuperiorKey, KeyValue = 0, TickTime = System.DateTime.Now.Ticks };
                                SysKeyCountInFoDbSet.Add(keyI);
                            }
                            CacheKeyCountList.Add(Key, keyI);
                        }
                    }
                    // With an empty TableName the fresh object from above is used, which is kept
                    // in no cache.
                    if (keyI != null)
                    {
                        CacheKeyCountChanges = true;
                        // A counter at 5 returns 5 and holds 6 afterwards. The new value reaches
                        // the database only when UpdateKeyConfig runs.
                        nwePrimaryKey = keyI.KeyValue;
                        keyI.KeyValue++;
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex, ExceptionType.SQL);
                }
                finally
                {
                    LockManage.LockFlagExit(LockCacheKeyCountList);
                }
            }
            return nwePrimaryKey;
        }

        /// <summary>
        /// 设置表主键对应的主键值
        /// </summary>
        /// <returns>设置是否成功</returns>
        public bool SetKeyValue(SysKeyCountInFo KeyValue)
        {
            // Sets a counter so that the next MakeNewKey for that table and parent key returns
            // KeyValue.KeyValue. A null argument throws inside the try and returns false.
            bool Result = false;
            if (DataBaseStatus)
            {
                try
                {
                    LockManage.LockFlagEnter(LockCacheKeyCountList);

                    if (!String.IsNullOrEmpty(KeyValue.TableName))
                    {
                        CacheKeyCountChanges = true;
                        string Key = KeyValue.TableName + KeyValue.SuperiorKey;
                        // An existing cache entry is replaced by the given object, and
                        // UpdateKeyConfig later writes it through Update; a new counter is also
                        // queued as an insert.
                        if (CacheKeyCountList.ContainsKey(Key))
                        {
                            CacheKeyCountList[Key] = KeyValue;
                        }
                        else
                        {
                            SysKeyCountInFoDbSet.Add(KeyValue);
                            CacheKeyCountList.Add(Key, KeyValue);
                        }
                        Result = true;
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex, ExceptionType.SQL);
                }
                finally
                {
                    LockManage.LockFlagExit(LockCacheKeyCountList);
                }
            }
            return Result;
        }

        /// <summary>
        /// 设置表主键对应的主键值
        /// </summary>
        /// <returns>设置是否成功</returns>
        public bool SetKeyValue(string TableName, int Value,string SuperiorKey="")
        {
            // Builds a counter model from a table name, value and optional parent key, then defers
            // to the overload above.
            bool Result = false;
            if (DataBaseStatus)
            {
                try
                {
                    if (!String.IsNullOrEmpty(TableName))
                    {
                        // Negative values are made positive, so -5 becomes 5; int.MinValue makes
                        // Math.Abs throw OverflowException, which is recorded and returns false.
                        if (Value < 0)
                        {
                            Value = Math.Abs(Value);
                        }

                        SysKeyCountInFo KeyValue = new SysKeyCountInFo();
                        KeyValue.TableName = TableName;
                        KeyValue.SuperiorKey = SuperiorKey;
                        KeyValue.KeyValue = Value;
                        Result = SetKeyValue(KeyValue);
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex, ExceptionType.SQL);
                }
            }
            return Result;
        }
        #endregion

        /// <summary>
        /// 添加表操作日志
        /// </summary>
        /// <param name="OperationModel"></param>
        public virtual void AddTableOperationLog(TableOperationLogModel OperationModel)
        {
            // Buffers one operation log entry for RecordTableOperationLog; null entries and
            // entries already present by Equals are ignored.
            try
            {
                LockManage.LockFlagEnter(this.LockTableOperationLogList);
                if (OperationModel != null && !this.CacheTableOperationLogList.Contains(OperationModel))
                {
                    this.CacheTableOperationLogList.Add(OperationModel);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                LockManage.LockFlagExit(this.LockTableOperationLogList);
            }
        }

        /// <summary>
        /// 纪录表操作日志
        /// </summary>
        protected void RecordTableOperationLog()
        {
            // Nothing is written, and the buffer is left as is, when no folder can be found
            // through DataBaseFolderPath.
            if (!string.IsNullOrEmpty(this.DataBaseFolderPath))
            {
                try
                {
                    LockManage.LockFlagEnter(LockTableOperationLogList);
                    TableOperationLogModel[] Triggers = null;
                    this.RecordTableOperationLogStatus = true;
                    // The buffer is copied and cleared under its lock, so entries added afterwards
                    // go to the next run; copied entries whose write fails are not put back.
                    if (this.CacheTableOperationLogList.Count > 0)
                    {
                        Triggers = new TableOperationLogModel[this.CacheTableOperationLogList.Count];
                        this.CacheTableOperationLogList.CopyTo(Triggers);
                        this.CacheTableOperationLogList.Clear();
                    }
                    if (Triggers != null)
                    {
                        // Logs go into a DataBaseLogs subfolder per month, named by two-digit year
                        // and month, and FilePathIncrBuild picks the file path inside it.
                        string FileFolder = this.DataBaseFolderPath + "\\DataBaseLogs\\" + System.DateTime.Now.ToString("yyMM") + "\\";
                        string FilePath = FileHelper.FilePathIncrBuild.Build(FileFolder, "");
                        try
                        {
                            LockManage.LockFlagEnter(FilePath);
                            using (WeldeRio.Utility.FileUtil.WriterFileUtil TxtFile = new Utility.FileUtil.WriterFileUtil(FilePath))
                            {

                                if (TxtFile.FileStatus)
                                {
                                    foreach (TableOperationLogModel Trigger in Triggers)
                                    {
                                        // Each entry is written as one line, encoded with
                                        // UrlCoding.
                                        string JsonString = Trigger.ToEncode(CodingTypeOption.UrlCoding);
                                        TxtFile.WriterLine(JsonString);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MyException.Record(ex, ExceptionType.File);
                        }
                        finally
                        {
                            LockManage.LockFlagExit(FilePath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex);
                }
                finally
                {
                    LockManage.LockFlagExit(LockTableOperationLogList);
                }
                // The recording flag is reset after the locks are released, even when writing
                // failed.
                this.RecordTableOperationLogStatus = false;
            }
        }

        /// <summary>
        /// Queues one command for a table to be run by the next SaveChanges; duplicates found by
        /// Contains are skipped but still return true. A null command throws and returns false.
        /// </summary>
        public bool AddQuerySQLList(string TableName, SQLExecuteNonQueryModel Sql)
        {
            bool Result = false;
            try
            {
                LockManage.LockFlagEnter(LockQuerySQLList);
                // The stamp is taken before the duplicate check and becomes the main ordering key
                // when GetTableQuerySQLCommand sorts the queue.
                Sql.TickTime = ConvertEntity.DateTimeExtend.ToLong();
                if (QuerySQLList == null)
                {
                    QuerySQLList = new Dictionary<string, List<SQLExecuteNonQueryModel>>();
                }

                if (!QuerySQLList.ContainsKey(TableName))
                {
                    QuerySQLList.Add(TableName, new List<SQLExecuteNonQueryModel>());
                }
                if (!QuerySQLList[TableName].Contains(Sql))
                {
                    QuerySQLList[TableName].Add(Sql);
                }
                Result = true;
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            finally
            {
                LockManage.LockFlagExit(LockQuerySQLList);
            }
            return Result;
        }

        /// <summary>
        /// Queues several commands for a table, stamping each as it is added; a null or empty list
        /// changes nothing and still returns true.
        /// </summary>
        public bool AddQuerySQLList(string TableName, List<SQLExecuteNonQueryModel> SqlList)
        {
            bool Result = false;
            try
            {
                LockManage.LockFlagEnter(LockQuerySQLList);
                if (SqlList != null && SqlList.Count > 0)
                {
                    if (QuerySQLList == null)
                    {
                        QuerySQLList = new Dictionary<string, List<SQLExecuteNonQueryModel>>();
                    }

                    if (!QuerySQLList.ContainsKey(TableName))
                    {
                        QuerySQLList.Add(TableName, new List<SQLExecuteNonQueryModel>());
                    }
                    foreach (SQLExecuteNonQueryModel Sql in SqlList)
                    {
                        Sql.TickTime = ConvertEntity.DateTimeExtend.ToLong();
                        if (!QuerySQLList[TableName].Contains(Sql))
                        {
                            QuerySQLList[TableName].Add(Sql);
                        }
                    }
                }
                Result = true;
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            finally
            {
                LockManage.LockFlagExit(LockQuerySQLList);
            }
            return Result;
        }

        /// <summary>
        /// 取表的操作指令队列
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <returns>命令队列</returns>
        internal List<SQLExecuteNonQueryModel> GetTableQuerySQLCommand(String TableName)
        {
            // Takes all queued commands of one table out of the queue and returns them ordered for
            // execution, or null when none are queued.
            List<SQLExecuteNonQueryModel> SQLExecuteModelList = null;
            try
            {
                LockManage.LockFlagEnter(LockQuerySQLList);
                if (QuerySQLList != null && QuerySQLList.ContainsKey(TableName) && QuerySQLList[TableName].Count > 0)
                {
                    SQLExecuteNonQueryModel[] TempSQLExecuteModelList = new SQLExecuteNonQueryModel[QuerySQLList[TableName].Count];
                    QuerySQLList[TableName].CopyTo(TempSQLExecuteModelList);
                    // The queue is emptied at hand-off, so the caller owns the returned commands
                    // and new commands queued meanwhile wait for the next flush.
                    QuerySQLList[TableName].Clear();
                    SQLExecuteModelList = new List<SQLExecuteNonQueryModel>(TempSQLExecuteModelList);
                    //1
                    SQLExecuteModelList.Sort(delegate(SQLExecuteNonQueryModel x, SQLExecuteNonQueryModel y)
                    {
                        // Orders by QueryType, larger values first.
                        if (x.QueryType.Equals(y.QueryType))
                        {
                            return 0;
                        }
                        if (x.QueryType >= y.QueryType)
                        {
                            return -1;
                        }
                        return 1;
                    });
                    //2
                    SQLExecuteModelList.Sort(delegate(SQLExecuteNonQueryModel x, SQLExecuteNonQueryModel y)
                    {
                        // Orders by TickTime, earlier first; commands with equal stamps are
                        // ordered by QueryType with the larger value first. Two commands stamped
                        // alike with QueryType 1 and 2 run as 2 then 1.
                        if (x.TickTime.Equals(y.TickTime))
                        {
                            if (x.QueryType.Equals(y.QueryType))
                            {
                                return 0;
                            }
                            return x.QueryType >= y.QueryType ? -1 : 1;
                        }
                        if (x.TickTime >= y.TickTime)
                        {
                            return 1;
                        }
                        return -1;
                    });
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            finally
            {
                LockManage.LockFlagExit(LockQuerySQLList);
            }
            return SQLExecuteModelList;
        }

        /// <summary>
        /// 清空指令列列表
        /// </summary>
        /// <param name="TableName"></param>
        internal void RemoveQuerySQLList(String TableName)
        {
            // Drops the table's whole queue, so its queued commands are discarded without running.
            try
            {
                LockManage.LockFlagEnter(LockQuerySQLList);
                if (QuerySQLList != null && QuerySQLList.ContainsKey(TableName))
                {
                    QuerySQLList.Remove(TableName);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            finally
            {
                LockManage.LockFlagExit(LockQuerySQLList);
            }
        }

        /// <summary>
        /// 设置表的数据变化情况
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="Status"></param>
        internal void SetTableDataChangeStatus(String TableName, bool Status)
        {
            // Creates or overwrites the flag for a table; SaveChanges sets it to true after each
            // flushed batch.
            try
            {
                LockManage.LockFlagEnter(LockTableDataChangeStatus);
                if (TableDataChangeStatus == null)
                {
                    TableDataChangeStatus = new Dictionary<string, bool>();
                }

                if (!TableDataChangeStatus.ContainsKey(TableName))
                {
                    TableDataChangeStatus.Add(TableName, Status);
                }
                else
                {
                    TableDataChangeStatus[TableName] = Status;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            finally
            {
                LockManage.LockFlagExit(LockTableDataChangeStatus);
            }
        }

        /// <summary>
        /// Returns the stored flag, or false for a table never flagged; reading does not reset the
        /// flag.
        /// </summary>
        internal bool GetTableDataChangeStatus(String TableName)
        {
            bool Result = false;
            try
            {
                LockManage.LockFlagEnter(LockTableDataChangeStatus);
                if (TableDataChangeStatus.ContainsKey(TableName))
                {
                    Result = TableDataChangeStatus[TableName];
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            finally
            {
                LockManage.LockFlagExit(LockTableDataChangeStatus);
            }
            return Result;
        }

        /// <summary>
        /// Reports busy when any cached lock model has Status true or a GetDbLock lookup is in
        /// progress; the list is read without taking a lock.
        /// </summary>
        protected bool CheckDbLock()
        {
            bool Result = false;
            try
            {

                if (CacheDbLockModelList != null && CacheDbLockModelList.Count > 0)
                {
                    List<DbLockModel> DbLockList = CacheDbLockModelList.FindAll(x => x.Status);
                    if (DbLockList != null && DbLockList.Count > 0)
                    {
                        Result = true;
                    }
                }
                if (DataBaseOperationStatus)
                {
                    Result = true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Result;
        }

        /// <summary>
        /// 获取数据库锁
        /// </summary>
        /// <param name="QueryType"></param>
        /// <returns></returns>
        protected DbLockModel GetDbLock(SQLQueryType QueryType)
        {
            // Returns the single lock model for a query type, creating it with Status false on
            // first request, so later calls for the same type get the same object.
            DbLockModel DbLock = new DbLockModel();
            try
            {
                LockManage.LockFlagEnter(LockDataBaseOperation);
                // DataBaseOperationStatus is true only for the duration of this lookup, during
                // which CheckDbLock reports busy.
                this.DataBaseOperationStatus = true;
                if (this.CacheDbLockModelList == null)
                {
                    this.CacheDbLockModelList = new List<DbLockModel>();
                }

                DbLock = this.CacheDbLockModelList.Find(x => x.QueryType == QueryType);
                if (DbLock == null)
                {
                    DbLock = new DbLockModel();
                    DbLock.Status = false;
                    DbLock.QueryType = QueryType;
                    this.CacheDbLockModelList.Add(DbLock);
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                this.DataBaseOperationStatus = false;
                LockManage.LockFlagExit(LockDataBaseOperation);
            }
            return DbLock;
        }

        /// <summary>
        /// 执行单一数据库SQL指令
        /// </summary>
        /// <param name="Sql"></param>
        /// <returns></returns>
        public abstract int ExecuteNonQuery(String Sql, params DbParameter[] Parameters);

        /// <summary>
        /// 批量执行一个数据表的多条SQL指令
        /// </summary>
        /// <param name="SqlList"></param>
        /// <returns></returns>
        public abstract int ExecuteNonQuery(List<SQLExecuteNonQueryModel> SqlList,String TableName);

        /// <summary>
        /// 读取实体数据表
        /// </summary>
        /// <param name="Sql"></param>
        /// <returns></returns>
        public abstract List<T> ExecuteReader<T>(String Sql, params DbParameter[] Parameters) where T : class, new();

        /// <summary>
        /// 异步读取实体数据表
        /// </summary>
        /// <param name="Sql"></param>
        /// <returns></returns>
        public abstract List<T> AsyncExecuteReader<T>(String Sql, params DbParameter[] Parameters) where T : class, new();
        /// <summary>
        /// 读取DataSet数据表
        /// </summary>
        /// <param name="Sql"></param>
        /// <returns></returns>
        public abstract DataTable ExecuteReader(String Sql, String TableName, params DbParameter[] Parameters);
        /// <summary>
        /// 读取从DataSet数据表
        /// </summary>
        /// <param name="Sql"></param>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public abstract DataTable SlaveExecuteReader(String Sql, String TableName, params DbParameter[] Parameters);

        #endregion

        #region SQLAOP
        internal abstract bool MakeTableParam(TableParamModel TableParam);

        /// <summary>
        /// 将值转换成数据库接受参数格式
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Item"></param>
        /// <param name="Field"></param>
        /// <returns></returns>
        internal abstract DbParameter ToDbValue<T>(T Item, SysTableFieldInFo Field) where T : class,new();

        /// <summary>
        /// 将值转换成数据库接受参数格式
        /// </summary>
        /// <param name="Row"></param>
        /// <param name="Field"></param>
        /// <returns></returns>
        internal abstract DbParameter ToDbValue(DataRow Row, SysTableFieldInFo Field);

        /// <summary>
        /// 把DbValue转换成DataBaseValue
        /// </summary>
        /// <param name="DbParamList"></param>
        /// <returns></returns>
        protected abstract DbParameter[] ToDbParam(DbParameter[] DbParamList);

        #endregion

        #region Entity操作类
        /// <summary>
        /// 对象管理表
        /// </summary>
        public DbTableSet<SysObjectInFo> SysObjectInFoDbSet { get; set; }

        /// <summary>
        /// 对象字段定义表
        /// </summary>
        public DbTableSet<SysTableFieldInFo> SysTableFieldInFoDbSet { get; set; }

        /// <summary>
        /// 对象对应主键最大表
        /// </summary>
        public DbTableSet<SysKeyCountInFo> SysKeyCountInFoDbSet { get; set; }
        #endregion

        #region StaticMethod

        /// <summary>
        /// 检验SQL语名
        /// </summary>
        /// <param name="Sql"></param>
        /// <returns></returns>
        public static bool CheckSelectSql(String Sql)
        {
            // Rejects text that contains any listed word as a plain lower-cased substring and
            // accepts null or empty input.
            bool Result = true;
            if (Sql != null && Sql.Length > 0)
            {
                List<String> EvilArrar = new List<String>();
                EvilArrar.Add("xp_cmdshell");
                EvilArrar.Add("truncate");
                EvilArrar.Add("net user");
                EvilArrar.Add("exec");
                EvilArrar.Add("net localgroup");
                EvilArrar.Add("insert");
                EvilArrar.Add("exec");
                EvilArrar.Add("delete");
                EvilArrar.Add("drop");
                EvilArrar.Add("truncate");
                EvilArrar.Add("1=1");
                EvilArrar.Add("1=2");
                // Matching is by substring, so "select name from t" passes while "select inserted
                // from t" fails because it contains "insert".
                String TempSql = Sql.ToLower();
                foreach (String evil in EvilArrar)
                {
                    if (TempSql.IndexOf(evil) > -1)
                    {
                        Result = false;
                        break;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// 获取字段类型属性集合(包含所有特性)自缓存
        /// </summary>
        /// <param name="EntityType">数据实体类</param>
        /// <returns>属性集合</returns>
        public static Dictionary<string, SysTableFieldInFo> EntityTypeToFields(Type EntityType)
        {
            // Builds a field descriptor per database property of an entity type, in
            // FieldAttribute.Order order, then completes each through MakeFieldParam. Returns an
            // empty map when the type yields no properties or an exception occurs.
            Dictionary<string, SysTableFieldInFo> Result = new Dictionary<string, SysTableFieldInFo>();
            try
            {
                PropertyInfo[] ProList = GetCacheEntityPropertyInFo(EntityType);
                if (ProList != null)
                {
                    foreach (PropertyInfo infoPro in ProList)
                    {
                        SysTableFieldInFo Info = new SysTableFieldInFo();
                        Info.Name = infoPro.Name;
                        Info.DataType = infoPro.PropertyType.FullName;
                        Info.Alias = infoPro.Name;
                        // Alias defaults to the property name, and the attribute's Order is stored
                        // as the field ID, which keeps the stored field order.
                        if (Attribute.GetCustomAttribute(infoPro, typeof(FieldAttribute)) != null)
                        {
                            FieldAttribute FieldAttributeInFo = (FieldAttribute)Attribute.GetCustomAttribute(infoPro, typeof(FieldAttribute));
                            if (FieldAttributeInFo != null)
                            {
                                Info.AllowDBNull = FieldAttributeInFo.AllowDBNull;
                                Info.ID = FieldAttributeInFo.Order;
                                if (!string.IsNullOrEmpty(FieldAttributeInFo.Name))
                                {
                                    Info.Alias = FieldAttributeInFo.Name;
                                }
                                if (FieldAttributeInFo.DefaultValue != null)
                                {
                                    Info.DefaultValue = FieldAttributeInFo.DefaultValue.ToString();
                                }
                                Info.Visible = FieldAttributeInFo.Visible;
                                Info.NotToConvert = FieldAttributeInFo.NotToConvert;
                                Info.IsIndex = FieldAttributeInFo.IsIndex;
                            }
                        }
                        switch (infoPro.PropertyType.Name)
                        {
                            // For strings a FiledLengthAttribute sets NVARCHAR only with a
                            // positive length, or TEXT and NTEXT; otherwise DbType stays empty and
                            // MakeFieldParam applies NVARCHAR with the default size.
                            case "String":
                                if (Attribute.GetCustomAttribute(infoPro, typeof(FiledLengthAttribute)) != null)
                                {
                                    FiledLengthAttribute FiledLengthAttributeInFo = (FiledLengthAttribute)Attribute.GetCustomAttribute(infoPro, typeof(FiledLengthAttribute));
                                    switch (FiledLengthAttributeInFo.FieldType)
                                    {
                                        case DbFieldType.NVARCHAR:
                                            if (FiledLengthAttributeInFo.Length > 0)
                                            {
                                                Info.DbLength = FiledLengthAttributeInFo.Length;
                                                Info.DbType = "NVARCHAR";
                                            }
                                            break;
                                        case DbFieldType.TEXT:
                                            Info.DbType = "TEXT";
                                            break;
                                        case DbFieldType.NTEXT:
                                            Info.DbType = "NTEXT";
                                            break;
                                    }
                                }
                                break;
                            case "Boolean":
                                if (Attribute.GetCustomAttribute(infoPro, typeof(FiledLengthAttribute)) != null)
                                {
                                    FiledLengthAttribute FiledLengthAttributeInFo = (FiledLengthAttribute)Attribute.GetCustomAttribute(infoPro, typeof(FiledLengthAttribute));
                                    Info.DbLength = FiledLengthAttributeInFo.Length;
                                    Info.DbScale = FiledLengthAttributeInFo.Scale;
                                }
                                break;
                            default:
                                // Enums are stored as integers: BIGINT when the underlying type is
                                // Int64, INT otherwise.
                                string EnumTypeName = infoPro.PropertyType.BaseType.Name;
                                switch (EnumTypeName)
                                {
                                    case "Enum":
                                        if (Attribute.GetCustomAttribute(infoPro, typeof(FiledLengthAttribute)) != null)
                                        {
                                            FiledLengthAttribute FiledLengthAttributeInFo = (FiledLengthAttribute)Attribute.GetCustomAttribute(infoPro, typeof(FiledLengthAttribute));
                                            Info.DbLength = FiledLengthAttributeInFo.Length;
                                            Info.DbScale = FiledLengthAttributeInFo.Scale;
                                        }
                                        EnumTypeName = Enum.GetUnderlyingType(infoPro.PropertyType).Name;
                                        if (EnumTypeName == "Int64")
                                        {
                                            Info.DbType = "BIGINT";
                                        }
                                        else
                                        {
                                            Info.DbType = "INT";
                                        }
                                        // An enum whose default is an empty string, not null, gets
                                        // "DEFAULT(0)"; a null default stays null.
                                        if (Info.DefaultValue != null && string.IsNullOrEmpty(Info.DefaultValue))
                                        {
                                            Info.DefaultValue = "DEFAULT(0)";
                                        }
                                        break;
                                    default:
                                        if (Attribute.GetCustomAttribute(infoPro, typeof(FiledLengthAttribute)) != null)
                                        {
                                            FiledLengthAttribute FiledLengthAttributeInFo = (FiledLengthAttribute)Attribute.GetCustomAttribute(infoPro, typeof(FiledLengthAttribute));
                                            Info.DbLength = FiledLengthAttributeInFo.Length;
                                            Info.DbScale = FiledLengthAttributeInFo.Scale;
                                        }
                                        break;
                                }
                                break;
                        }
                        // A primary key field is always non-nullable, whatever the FieldAttribute
                        // said.
                        if (Attribute.GetCustomAttribute(infoPro, typeof(PrimaryKeyAttribute)) != null)
                        {
                            Info.PrimaryKey = true;
                            Info.AllowDBNull = false;
                            PrimaryKeyAttribute PrimaryKeyInFo = (PrimaryKeyAttribute)Attribute.GetCustomAttribute(infoPro, typeof(PrimaryKeyAttribute));
                            PrimaryKeyGeneratedOption FieldKey = PrimaryKeyInFo.PrimaryKeyFieldType;
                            switch (FieldKey)
                            {
                                case PrimaryKeyGeneratedOption.Identity:
                                    // An Identity key with seed 1 and increment 1 gets the default
                                    // "IDENTITY(1,1)", which HandleTableParamChange and
                                    // GetDefaultValue skip when comparing or emitting defaults.
                                    Info.DefaultValue = "IDENTITY(" + PrimaryKeyInFo.IdentityScalar.ToString() + "," + PrimaryKeyInFo.IdentityIncrement.ToString() + ")";
                                    break;
                            }
                        }
                        Info.Property = infoPro;
                        // MakeFieldParam only fills in values still missing, so types set above,
                        // such as INT or TEXT, are kept.
                        IDataBase.MakeFieldParam(Info);
                        // When two properties share a name, the first one in sorted order wins.
                        if (!Result.ContainsKey(Info.Name))
                        {
                            Result.Add(Info.Name, Info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Result;
        }
        /// <summary>
        /// 补全表结构字段属性
        /// </summary>
        /// <param name="Field">表结构字段实体</param>
        public static void MakeFieldParam(SysTableFieldInFo Field)
        {
            // Completes a field descriptor: Alias, DbType, length and default format are derived
            // from the CLR type named in DataType. Nothing changes unless Name and DataType are
            // set, and DbType is only filled when empty.
            try
            {
                if (Field != null)
                {
                    if (!string.IsNullOrEmpty(Field.Name) && !string.IsNullOrEmpty(Field.DataType))
                    {
                        if (string.IsNullOrEmpty(Field.Alias))
                        {
                            Field.Alias = Field.Name;
                        }
                        if (string.IsNullOrEmpty(Field.DbType))
                        {
                            // Type.GetType resolves full names of core types such as
                            // System.String; a type from another assembly named without its
                            // assembly gives null and ends in the NVARCHAR branch below.
                            Type FieldType = System.Type.GetType(Field.DataType);
                            if (FieldType != null)
                            {
                                switch (FieldType.Name)
                                {
                                    case "String":
                                        // A string with no length gets DefaultNvarcharSize; a
                                        // default "abc" becomes "'abc'", an empty default becomes
                                        // "''", and a null default stays null.
                                        if (Field.DbLength == 0)
                                        {
                                            Field.DbLength = DefaultNvarcharSize;
                                        }
                                        Field.DbType = "NVARCHAR";
                                        if (Field.DefaultValue != null)
                                        {
                                            if (!string.IsNullOrEmpty(Field.DefaultValue))
                                            {
                                                Field.DefaultValue = string.Format("'{0}'", Field.DefaultValue);
                                            }
                                            else
                                            {
                                                Field.DefaultValue = "''";
                                            }
                                        }
                                        break;
                                    // An empty default becomes the DATETIMENOW token; a non-empty
                                    // one is kept as given.
                                    case "DateTime":
                                        Field.DbType = "DATETIME";
                                        if (Field.DefaultValue != null)
                                        {
                                            if (!string.IsNullOrEmpty(Field.DefaultValue))
                                            {
                                                Field.DefaultValue = string.Format("{0}", Field.DefaultValue);
                                            }
                                            else
                                            {
                                                Field.DefaultValue = "DATETIMENOW";
                                            }
                                        }
                                        break;
                                    // Only the exact text "True" maps to "1"; "true", "False" and
                                    // anything else map to "0".
                                    case "Boolean":
                                        Field.DbType = "BIT";
                                        if (Field.DefaultValue != null)
                                        {
                                            if (!string.IsNullOrEmpty(Field.DefaultValue))
                                            {
                                                if (Field.DefaultValue.Equals("True"))
                                                {
                                                    Field.DefaultValue = "1";
                                                }
                                                else
                                                {
                                                    Field.DefaultValue = "0";
                                                }
                                            }
                                            else
                                            {
                                                Field.DefaultValue = "0";
                                            }
                                        }
                                        break;
                                    // Int32 and Int64 keep a given default such as "IDENTITY(1,1)"
                                    // and only turn an empty default into "0".
                                    case "Int32":
                                        Field.DbType = "INT";
                                        if (Field.DefaultValue != null)
                                        {
                                            if (string.IsNullOrEmpty(Field.DefaultValue))
                                            {
                                                Field.DefaultValue = "0";
                                            }
                                        }
                                        break;
                                    case "Int64":
                                        Field.DbType = "BIGINT";
                                        if (Field.DefaultValue != null)
                                        {
                                            if (string.IsNullOrEmpty(Field.DefaultValue))
                                            {
                                                Field.DefaultValue = "0";
                                            }
                                        }
                                        break;
                                    // Double and Decimal both map to the same type text, whose
                                    // case is ignored by GetDbType when it adds length and scale.
                                    case "Double":
                                    case "Decimal":
                                        Field.DbType = "Decimal";
                                        if (Field.DefaultValue != null)
                                        {
                                            if (string.IsNullOrEmpty(Field.DefaultValue))
                                            {
                                                Field.DefaultValue = "0";
                                            }
                                        }
                                        break;
                                    default:
                                        // Other resolved types are always stored as NVARCHAR with
                                        // DefaultNvarcharSize, replacing any length set earlier,
                                        // and their defaults are quoted like strings.
                                        Field.DbLength = DefaultNvarcharSize;
                                        Field.DbType = "NVARCHAR";
                                        if (Field.DefaultValue != null)
                                        {
                                            if (!string.IsNullOrEmpty(Field.DefaultValue))
                                            {
                                                Field.DefaultValue = string.Format("'{0}'", Field.DefaultValue);
                                            }
                                            else
                                            {
                                                Field.DefaultValue = "''";
                                            }
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // For an unresolved type name an existing length is kept and only
                                // a zero length is replaced with the default size.
                                if (Field.DbLength == 0)
                                {
                                    Field.DbLength = DefaultNvarcharSize;
                                }
                                Field.DbType = "NVARCHAR";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }
        #endregion
    }
}
