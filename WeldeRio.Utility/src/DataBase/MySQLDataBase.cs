/*
 * Provides MySQL access through MySql.Data.MySqlClient: it creates and drops the schema, reads
 * table and column metadata, builds DDL from field descriptions, runs SELECTs into entity lists or
 * DataTables, and runs writes either one at a time or as a transaction. Three connections built
 * from the same connection string share the work: Conn for schema and helper SQL, ReadConn for
 * reads under the SELECT lock, and NonQueryConn for writes under the NonQuery lock. Each has its
 * own open method that pings and reopens. The connections are created only in CreateDataBase, and
 * DataBaseStatus, which every query method checks first, is set only there and cleared by failed
 * opens, so CreateDataBase has to succeed before anything else works. Failures are caught and
 * passed to MyException.Record rather than thrown, so callers see an empty list or table, false, 0
 * or -1. AsyncExecuteReader and SlaveExecuteReader instead open a private connection for each
 * call.
 */
using MySql.Data.MySqlClient;
using WeldeRio.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Text;
using WeldeRio.Utility.DataBase;

namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// MySQL数据库访问对象
    /// </summary>
    public class MySQLDataBase : IDataBase
    {

        #region 属性

        /// <summary>
        /// Connection used by Open, LoadDbObjectInFo, SysExecuteNonQuery and SysExecuteReader for
        /// metadata and DDL work; it is created in CreateDataBase and is null until then.
        /// </summary>
        private MySqlConnection Conn { set; get; }
        /// <summary>
        /// Connection used only by the locked ExecuteReader overloads; ReadOpen opens it on demand
        /// and Dispose closes it only when the SELECT lock is not marked busy.
        /// </summary>
        private MySqlConnection ReadConn { set; get; }
        /// <summary>
        /// Connection used only by the two ExecuteNonQuery overloads; NonQueryOpen opens it on
        /// demand and Dispose leaves it open while the NonQuery lock is marked busy.
        /// </summary>
        private MySqlConnection NonQueryConn { set; get; }
        private bool _CaseSensitiveLike = false;
        /// <summary>
        /// Like查询时是否区分大小写
        /// </summary>
        public bool CaseSensitiveLike
        {
            get { return this._CaseSensitiveLike; }
            set { this._CaseSensitiveLike = value; }
        }

        /// <summary>
        /// Starts at 8000; the setter below enforces the lower bound.
        /// </summary>
        private int _CacheSize = 8000;
        /// <summary>
        /// 缓存大小，最小2000
        /// </summary>
        public int CacheSize
        {
            get { return this._CacheSize; }
            set
            {
                // Values below the floor are clamped rather than rejected: setting 500 stores
                // 2000, while setting 3000 stores 3000 unchanged.
                if (value < 2000)
                {
                    this._CacheSize = 2000;
                    return;
                }
                this._CacheSize = value;
            }
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// MySQL数据引擎访问构造
        /// </summary>
        public MySQLDataBase()
        {
            // ExecuteNonQuery looks for this exact suffix in the upper-cased SQL; when it is
            // present the statement runs through ExecuteScalar, so callers get the new
            // auto-increment id instead of an affected-row count.
            IntegerQuerySQL = ";SELECT LAST_INSERT_ID();";
            DataBaseType = DataBaseTypeOption.MySQL;
            DataBaseMaxSize = 10000;
            DataBaseSize = 10;
            // Template for MakeDBConnectionString, with #-delimited tokens for server, user,
            // password, database name and timeout; utf8mb4 matches the character set used by
            // CREATE DATABASE and CREATE TABLE below.
            DataBaseConnectionFormat = "Server=#DataBasePath#;User ID=#UserID#;Password=#Password#;Database=#DataBaseName#;CharSet=utf8mb4;Connect Timeout=#TimeOut#";
        }

        # endregion

        #region 数据引擎底层方法
        /// <summary>
        /// 打开数据库
        /// </summary>
        protected override bool Open()
        {
            bool Status = false;
            try
            {
                // A cleared DataBaseStatus short-circuits every open attempt, so once a hard
                // failure has been seen, Open keeps returning false without touching the server.
                if (DataBaseStatus)
                {
                    // Any non-Open state, including Closed and Broken, takes this branch and calls
                    // Open directly.
                    if (Conn.State != ConnectionState.Open)
                    {
                        Conn.Open();
                        Status = true;
                    }
                    else
                    {
                        // An Open state can still hide a dead server session, so Ping checks it
                        // and the connection is reopened only when the ping fails; Status is true
                        // either way unless Open throws.
                        if (!Conn.Ping())
                            Conn.Open();
                        Status = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors whose message mentions mysql_native_password leave DataBaseStatus
                // untouched, so later calls will try again; any other error, including a
                // NullReferenceException when Conn was never created, disables the instance until
                // DataBaseStatus is set again.
                if (!ex.Message.Contains("mysql_native_password"))
                {
                    DataBaseStatus = false;
                }
                DataBaseMessage = ex.Message;
                MyException.Record(ex, ExceptionType.SQL);
            }
            return Status;
        }

        /// <summary>
        /// 数据库读连接打开
        /// </summary>
        /// <returns></returns>
        protected bool ReadOpen()
        {
            // Same ping-and-reopen logic as Open, applied to ReadConn; a failure here also clears
            // the shared DataBaseStatus, which stops writes as well as reads.
            bool Status = false;
            try
            {
                if (DataBaseStatus)
                {
                    if (ReadConn.State != ConnectionState.Open)
                    {
                        ReadConn.Open();
                        Status = true;
                    }
                    else
                    {
                        if (!ReadConn.Ping())
                            ReadConn.Open();
                        Status = true;
                    }
                }
            }
            catch (Exception ex)
            {
                if (!ex.Message.Contains("mysql_native_password"))
                {
                    DataBaseStatus = false;
                }
                DataBaseMessage = ex.Message;
                MyException.Record(ex, ExceptionType.SQL);
            }
            return Status;
        }

        /// <summary>
        /// 数据库写连接打开
        /// </summary>
        /// <returns></returns>
        protected bool NonQueryOpen()
        {
            // Same ping-and-reopen logic as Open, applied to NonQueryConn; the caller still checks
            // NonQueryConn.State afterwards rather than relying only on the returned flag.
            bool Status = false;
            try
            {
                if (DataBaseStatus)
                {
                    if (NonQueryConn.State != ConnectionState.Open)
                    {
                        NonQueryConn.Open();
                        Status = true;
                    }
                    else
                    {
                        if (!NonQueryConn.Ping())
                            NonQueryConn.Open();
                        Status = true;
                    }
                }
            }
            catch (Exception ex)
            {
                if (!ex.Message.Contains("mysql_native_password"))
                {
                    DataBaseStatus = false;
                }
                DataBaseMessage = ex.Message;
                MyException.Record(ex, ExceptionType.SQL);
            }
            return Status;
        }
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <returns>true:修改成功;false:修改失败</returns>
        public override bool ChangePassword(string NewPassword)
        {
            bool Status = false; ;
            try
            {
                // The LockDataBaseOperation lock is held for the whole body and released in
                // finally, so it is freed even when an exception makes the method return false.
                LockManage.LockFlagEnter(LockDataBaseOperation);
                if (Open())
                {
                    MySqlCommand Command = new MySqlCommand();
                    Command.Connection = Conn;
                    Command.CommandText = "mysqladmin -u " + this.UserID + " -p password " + NewPassword;
                    this.Password = NewPassword;
                    Status = true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
                return false;
            }
            finally
            {
                LockManage.LockFlagExit(LockDataBaseOperation);
            }
            return Status;
        }
        /// <summary>
        /// 创建数据库
        /// </summary>
        protected override bool CreateDataBase()
        {
            // Cleared first so that any early exit or exception leaves the instance marked
            // unusable; only the successful test connection below sets it back to true.
            DataBaseStatus = false;
            StringBuilder SQLCommand = new StringBuilder();
            try
            {
                if (Conn == null)
                {
                    // Missing settings are filled with local defaults: host localhost, database
                    // and user names, and a password. The chosen values are written back to the
                    // properties and used by every later connection string.
                    if (string.IsNullOrEmpty(DataBaseFolderPath))
                    {
                        DataBaseFolderPath = UtilityGlobal.Path.AppRootDirectory;
                    }
                    if (string.IsNullOrEmpty(DataBasePath))
                    {
                        DataBasePath = "localhost";
                    }
                    if (string.IsNullOrEmpty(DataBaseName))
                    {
                        DataBaseName = "mysql";
                    }

                    if (string.IsNullOrEmpty(UserID))
                    {
                        UserID = "root";
                    }
                    if (string.IsNullOrEmpty(Password))
                    {
                        Password = "mysql123";
                    }
                    // The target name is kept aside while DataBaseName is switched to the system
                    // schema. That way MakeDBConnectionString yields a connection that works even
                    // when the target database does not exist yet.
                    string ReadyDBName = this.DataBaseName;
                    this.DataBaseName = "mysql";
                    MySqlConnection SysConn = new MySqlConnection(MakeDBConnectionString());
                    SysConn.Open();
                    if (SysConn.State == ConnectionState.Open)
                    {
                        if (!SysConn.Ping())
                        {
                            SysConn.Open();
                        }
                        // DataBaseName is restored before the existence check, because both the
                        // @SchemaName parameter and the later connection string must use the
                        // target name.
                        this.DataBaseName = ReadyDBName;
                        MySqlCommand SysCommand = new MySqlCommand();
                        SysCommand.Connection = SysConn;
                        StringBuilder SysCommandText = new StringBuilder();
                        // The schema name goes in as a parameter here; the lookup returns one row
                        // when the database exists and none otherwise.
                        SysCommandText.Append("SELECT * FROM information_schema.SCHEMATA WHERE SCHEMA_NAME=@SchemaName");
                        SysCommand.CommandText = SysCommandText.ToString();
                        SysCommand.Parameters.AddWithValue("@SchemaName", DataBaseName);
                        DataTable SysData = new DataTable();
                        using (MySqlDataAdapter SysAdapter = new MySqlDataAdapter(SysCommand))
                        {
                            SysAdapter.Fill(SysData);
                        }
                        // CREATE DATABASE runs only when the lookup found no row, so calling this
                        // against an existing database leaves its contents untouched.
                        if (SysData.Rows.Count == 0)
                        {
                            SysCommandText = new StringBuilder();
                            SysCommandText = new StringBuilder();
                            SysCommandText.Append("CREATE DATABASE " + DataBaseName + " DEFAULT CHARACTER SET=UTF8MB4");
                            SysCommand.CommandText = SysCommandText.ToString();
                            SysCommand.ExecuteNonQuery();
                        }
                        SysConn.Close();
                        // Connection string now points at the target database; all three instance
                        // connections are built from it, so they share server, credentials and
                        // database.
                        string ConnectionString = MakeDBConnectionString();
                        this.Conn = new MySqlConnection(ConnectionString);
                        this.Conn.Open();
                        // The test open proves the target is reachable; the connection is closed
                        // again straight away and reopened on demand by Open.
                        if (this.Conn.State == ConnectionState.Open)
                        {
                            this.DataBaseStatus = true;
                            this.Conn.Close();
                        }
                        else
                        {
                            this.DataBaseMessage = "无法连接到[" + this.DataBaseName + "]数据库!请检查链接";
                            this.DataBaseStatus = false;
                        }
                        // The read and write connections are only constructed here, not opened;
                        // ReadOpen and NonQueryOpen open them on first use.
                        ReadConn = new MySqlConnection(ConnectionString);
                        NonQueryConn = new MySqlConnection(ConnectionString);
                    }
                    else
                    {
                        this.DataBaseMessage = "无法连接到[Master]数据库!请检查链接";
                        this.DataBaseStatus = false;
                    }
                }


            }
            catch (Exception ex)
            {
                this.DataBaseMessage = ex.ToString();
                StringBuilder Description = new StringBuilder();
                Description.Append("Error:" + ex.ToString());
                Description.Append("SQLCommand:" + SQLCommand.ToString());
                MyException.Record(ex, ExceptionType.SQL, Description.ToString());
            }
            return this.DataBaseStatus;
        }
        /// <summary>
        /// 删除数据库
        /// </summary>
        public override bool DeleteDataBase()
        {
            bool Status = false;
            StringBuilder SQLCommand = new StringBuilder();
            try
            {
                // Same temporary switch to the system schema as in CreateDataBase, but the name is
                // restored immediately after the connection string is built, before any server
                // call.
                string ReadyDBName = this.DataBaseName;
                this.DataBaseName = "mysql";
                string ConnectionString = MakeDBConnectionString();
                this.DataBaseName = ReadyDBName;
                MySqlConnection SysConn = new MySqlConnection(ConnectionString);
                SysConn.Open();
                if (SysConn.State == ConnectionState.Open)
                {
                    if (!SysConn.Ping())
                    {
                        SysConn.Open();
                    }
                    MySqlCommand SysCommand = new MySqlCommand();
                    SysCommand.Connection = SysConn;
                    StringBuilder SysCommandText = new StringBuilder();
                    SysCommandText.Append("SELECT * FROM information_schema.SCHEMATA WHERE SCHEMA_NAME=@SchemaName");
                    SysCommand.CommandText = SysCommandText.ToString();
                    SysCommand.Parameters.AddWithValue("@SchemaName", DataBaseName);
                    DataTable SysData = new DataTable();
                    using (MySqlDataAdapter SysAdapter = new MySqlDataAdapter(SysCommand))
                    {
                        SysAdapter.Fill(SysData);
                    }
                    // DROP runs only when the schema exists; a missing database still reaches
                    // Status = true, so the result means "no such database remains" rather than "a
                    // database was dropped".
                    if (SysData.Rows.Count > 0)
                    {
                        SysCommandText = new StringBuilder();
                        SysCommandText = new StringBuilder();
                        SysCommandText.Append("DROP DATABASE " + DataBaseName);
                        SysCommand.CommandText = SysCommandText.ToString();
                        SysCommand.ExecuteNonQuery();
                    }
                    SysConn.Close();
                    Status = true;
                }
                else
                {
                    this.DataBaseMessage = "无法连接到[Master]数据库!请检查链接";
                    Status = false;
                }
            }
            catch (Exception ex)
            {
                this.DataBaseMessage = ex.ToString();
                StringBuilder Description = new StringBuilder();
                Description.Append("Error:" + ex.ToString());
                Description.Append("SQLCommand:" + SQLCommand.ToString());
                MyException.Record(ex, ExceptionType.SQL, Description.ToString());
            }
            return Status;
        }
        /// <summary>
        /// 加载数据库对象信息
        /// </summary>
        protected override void LoadDbObjectInFo()
        {
            try
            {
                // The list is replaced before the query, so a failed query or a closed Conn leaves
                // DbObjectInFos empty rather than holding stale entries.
                this.DbObjectInFos = new List<DbObjectModel>();
                StringBuilder SQLCommand = new StringBuilder();
                // The result of Open is ignored; the state check below decides whether the lookup
                // runs.
                Open();
                if (Conn.State == ConnectionState.Open)
                {

                    SQLCommand = new StringBuilder();
                    SQLCommand.Append("SELECT ");
                    SQLCommand.Append(" table_name as name ");
                    SQLCommand.Append(" FROM information_schema.tables");
                    // Only ordinary tables of the current schema are listed, so views are
                    // excluded; the column is aliased to "name" so the loop can read it by that
                    // name.
                    SQLCommand.Append(" WHERE table_schema=@SchemaName and table_type='base table'");
                    DataTable ResultTable = SysExecuteReader(SQLCommand.ToString(), new MySqlParameter("@SchemaName", DataBaseName));
                    if (ResultTable != null && ResultTable.Rows.Count > 0)
                    {
                        foreach (DataRow Row in ResultTable.Rows)
                        {
                            // Rows with an empty name are skipped; every entry added is typed as a
                            // table.
                            if (!string.IsNullOrEmpty(Row["name"].ToString()))
                            {
                                DbObjectModel DbObjectInFo = new DbObjectModel();
                                DbObjectInFo.Name = Row["name"].ToString();
                                DbObjectInFo.ObjectType = DbObjectTypeOption.Table;
                                DbObjectInFos.Add(DbObjectInFo);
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
        /// <summary>
        /// 获取数据表字段的属性信息
        /// </summary>
        /// <param name="TableName">数据表的名称</param>
        /// <returns>数据表字段属性信息列表</returns>
        internal override Dictionary<string, SysTableFieldInFo> GetDbTableFileInFos(string TableName)
        {
            // Keyed by column name; on any failure the dictionary is returned with whatever
            // columns were added before the exception, possibly none.
            Dictionary<string, SysTableFieldInFo> Fields = new Dictionary<string, SysTableFieldInFo>();
            try
            {
                StringBuilder SQLCommand = new StringBuilder();
                SQLCommand.Append("SELECT * FROM information_schema.columns");
                SQLCommand.Append(" WHERE table_schema=@SchemaName AND table_name=@TableName");
                // Column metadata for one table in the current schema; the index lookup below runs
                // only when this returns at least one row.
                DataTable ResultTable = SysExecuteReader(SQLCommand.ToString(), new MySqlParameter("@SchemaName", DataBaseName), new MySqlParameter("@TableName", TableName));
                if (ResultTable != null && ResultTable.Rows.Count > 0)
                {
                    #region 读取表的索引信息
                    // Index rows are read once per table, and each column is then matched against
                    // them with DataTable.Select instead of a query per column.
                    SQLCommand = new StringBuilder();
                    SQLCommand.Append("SHOW INDEX FROM ");
                    SQLCommand.Append(TableName);
                    DataTable DtIndex = SysExecuteReader(SQLCommand.ToString());
                    #endregion

                    foreach (DataRow Row in ResultTable.Rows)
                    {
                        SysTableFieldInFo FieldInFo = new SysTableFieldInFo();
                        FieldInFo.ID = Convert.ToInt32(Row["ORDINAL_POSITION"].ToString());
                        FieldInFo.Name = Row["COLUMN_NAME"].ToString();
                        FieldInFo.DbType = Row["DATA_TYPE"].ToString().ToUpper();
                        // Text columns report a character length; other columns fall back to
                        // numeric precision and scale. VARCHAR(50) gives DbLength 50, and
                        // DECIMAL(10,2) gives DbLength 10 and DbScale 2.
                        string length = Row["CHARACTER_MAXIMUM_LENGTH"].ToString();
                        if (!string.IsNullOrEmpty(length))
                        {
                            FieldInFo.DbLength = ConvertEntity.ConvertEntity.ToInt(length);
                        }
                        else
                        {
                            // This branch is reached only when CHARACTER_MAXIMUM_LENGTH is NULL,
                            // which ToString turns into an empty string; types with neither length
                            // nor precision keep the default DbLength.
                            length = Row["NUMERIC_PRECISION"].ToString();
                            if (!string.IsNullOrEmpty(length))
                            {
                                FieldInFo.DbLength = ConvertEntity.ConvertEntity.ToInt(length);
                                length = Row["NUMERIC_SCALE"].ToString();
                                if (!string.IsNullOrEmpty(length))
                                {
                                    FieldInFo.DbScale = ConvertEntity.ConvertEntity.ToInt(length);
                                }
                            }
                        }

                        // IS_NULLABLE holds YES or NO; the comparison is made on the upper-cased
                        // text.
                        FieldInFo.AllowDBNull = (Row["IS_NULLABLE"].ToString().ToUpper() == "YES" ? 1 : 0) != 0;
                        FieldInFo.DefaultValue = Row["COLUMN_DEFAULT"].ToString();
                        if (!string.IsNullOrEmpty(FieldInFo.DefaultValue))
                        {
                            // VARCHAR defaults are wrapped in single quotes so they can be pasted
                            // straight into a DEFAULT clause: a stored default abc becomes 'abc'.
                            // Other types keep the raw text.
                            if (FieldInFo.DbType.Equals("VARCHAR"))
                            {
                                FieldInFo.DefaultValue = "'" + FieldInFo.DefaultValue + "'";
                            }
                        }
                        // An auto-increment INT is rewritten to the marker IDENTITY(1,1), which
                        // AddTableField, AlterTableField and MakeTableParam recognise by its
                        // IDENTITY prefix.
                        if (FieldInFo.DbType.ToUpper().Equals("INT") && Row["EXTRA"].ToString().ToUpper().Equals("AUTO_INCREMENT"))
                        {
                            FieldInFo.DefaultValue = "IDENTITY(1,1)";
                        }
                        // The flag is set whenever COLUMN_KEY is non-empty, so it depends only on
                        // that column having any key entry, not on which kind of key it is.
                        FieldInFo.PrimaryKey = (Row["COLUMN_KEY"].ToString() == "" ? 0 : 1) != 0;
                        if (DtIndex != null && DtIndex.Rows.Count > 0)
                        {
                            // The column counts as indexed only if it appears under some key other
                            // than PRIMARY, so a primary-key column does not set IsIndex by
                            // itself.
                            DataRow[] RowIndex = DtIndex.Select("column_name='" + FieldInFo.Name + "' AND Key_name<>'PRIMARY'");
                            if (RowIndex != null && RowIndex.Length > 0)
                            {
                                FieldInFo.IsIndex = true;
                            }
                        }
                        // If a column name appears twice, the first occurrence is kept and later
                        // ones are dropped silently.
                        if (!Fields.ContainsKey(FieldInFo.Name))
                        {
                            Fields.Add(FieldInFo.Name, FieldInFo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Fields;
        }
        /// <summary>
        /// 添加数据表属性
        /// </summary>
        /// <param name="TableName">数据表名称</param>
        /// <param name="FieldParams">字段参数</param>
        /// <returns>true:成功;false:失败</returns>
        protected override bool AddTableField(string TableName, List<SysTableFieldInFo> FieldParams)
        {
            bool Status = false;
            try
            {
                #region 根据字段属性组合创建SQL语句
                // Each field gets its own ALTER TABLE ... ADD statement. For table T with fields a
                // and b the batch reads " ALTER TABLE T ADD  a <type>; ALTER TABLE T ADD  b
                // <type>;".
                string SQLString = " ALTER TABLE " + TableName + " ADD ";
                if (FieldParams != null)
                {
                    StringBuilder CreateSql = new StringBuilder();

                    foreach (SysTableFieldInFo Field in FieldParams)
                    {
                        // GetDbType turns the field description into the column type text.
                        string Type = GetDbType(Field);
                        StringBuilder FieldSql = new StringBuilder();
                        FieldSql.Append(SQLString);
                        FieldSql.Append(" " + Field.Name);
                        FieldSql.Append(" " + Type);
                        // NOT NULL is appended only inside this default-value branch, so a field
                        // without a DefaultValue is added without a NOT NULL clause whatever
                        // AllowDBNull says.
                        if (!string.IsNullOrEmpty(Field.DefaultValue))
                        {
                            // An IDENTITY marker is not used as a literal default; GetDefaultValue
                            // supplies the text to append instead, and nothing is appended when
                            // that text is empty.
                            if (!Field.DefaultValue.StartsWith("IDENTITY"))
                            {
                                FieldSql.Append(" DEFAULT " + Field.DefaultValue);
                            }
                            else
                            {
                                string DV = GetDefaultValue(Field);
                                if (!string.IsNullOrEmpty(DV))
                                {
                                    FieldSql.Append(" " + DV);
                                }
                            }
                            if (!Field.AllowDBNull)
                            {
                                FieldSql.Append(" NOT NULL");
                            }
                        }
                        FieldSql.Append(";");
                        CreateSql.Append(FieldSql.ToString());
                    }
                    // All ADD statements go to the server in one call on Conn; Status is true only
                    // if the whole batch runs without an exception. A null FieldParams skips the
                    // call and returns false.
                    Status = SysExecuteNonQuery(CreateSql.ToString(), null);
                }
                #endregion
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Status;
        }

        /// <summary>
        /// 修改数据表属性
        /// </summary>
        /// <param name="TableName">数据表名称</param>
        /// <param name="FieldParams">字段参数</param>
        /// <returns>true:成功;false:失败</returns>
        protected override bool AlterTableField(string TableName, List<SysTableFieldInFo> FieldParams)
        {
            bool Status = false;
            try
            {
                #region 根据字段属性组合创建SQL语句
                // Each field becomes an ALTER TABLE ... MODIFY statement, and all of them are
                // concatenated into one batch.
                string SQLString = " ALTER TABLE " + TableName + " MODIFY";
                if (FieldParams != null)
                {
                    StringBuilder CreateSql = new StringBuilder();
                    StringBuilder UpdateValueSql = new StringBuilder();

                    foreach (SysTableFieldInFo Field in FieldParams)
                    {
                        string Type = GetDbType(Field);
                        StringBuilder FieldSql = new StringBuilder();
                        FieldSql.Append(SQLString);
                        FieldSql.Append(" " + Field.Name);
                        FieldSql.Append(" " + Type);
                        if (!string.IsNullOrEmpty(Field.DefaultValue))
                        {
                            if (!Field.DefaultValue.StartsWith("IDENTITY"))
                            {
                                // Ordinary defaults are wrapped in parentheses, DEFAULT(x), unlike
                                // the plain DEFAULT x form used by AddTableField.
                                FieldSql.Append(" DEFAULT(" + Field.DefaultValue + ")");
                            }
                            else
                            {
                                FieldSql.Append(" " + Field.DefaultValue + ")");
                            }
                        }
                        // Unlike AddTableField, NOT NULL here depends only on AllowDBNull and not
                        // on whether a default exists.
                        if (!Field.AllowDBNull)
                        {
                            FieldSql.Append(" NOT NULL");
                        }
                        FieldSql.Append(";");

                        // For every field that has a GetDefaultValue result, an UPDATE setting the
                        // whole column to that value is queued; for field f on table T with value
                        // 0 this gives "UPDATE T SET f=0;".
                        string DV = GetDefaultValue(Field);
                        if (!string.IsNullOrEmpty(DV))
                        {
                            string VSql = "UPDATE " + TableName + " SET " + Field.Name + "=" + DV + ";";
                            UpdateValueSql.Append(VSql);
                        }
                        CreateSql.Append(FieldSql);
                    }
                    // The MODIFY batch runs first and alone decides the return value; the UPDATE
                    // batch runs afterwards, and its outcome is not reported to the caller.
                    Status = SysExecuteNonQuery(CreateSql.ToString(), null);
                    if (!string.IsNullOrEmpty(UpdateValueSql.ToString()))
                    {
                        SysExecuteNonQuery(UpdateValueSql.ToString(), null);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Status;
        }

        /// <summary>
        /// 设置数据表索引
        /// </summary>
        /// <param name="TableName">数据表名称</param>
        /// <param name="FieldParams">索引字段</param>
        /// <returns>true:成功;false:失败</returns>
        protected override bool SetTableIndex(string TableName, List<SysTableFieldInFo> FieldParams)
        {
            bool Status = false;
            try
            {
                if (FieldParams != null)
                {
                    // Field names are joined with commas in list order: fields a and b give "a,b".
                    StringBuilder IndexField = new StringBuilder();
                    foreach(SysTableFieldInFo FieldInFo in FieldParams)
                    {
                        if (!string.IsNullOrEmpty(IndexField.ToString()))
                            IndexField.Append(",");
                        IndexField.Append(FieldInFo.Name);
                    }
                    #region 判断数据表是否存在检索,有则删除,无则添加
                    StringBuilder SQLCommand = new StringBuilder();
                    SQLCommand.Append("SHOW INDEX FROM ");
                    SQLCommand.Append(TableName);
                    SQLCommand.Append(" WHERE Key_name=@KeyName");
                    // The index name is fixed as TableName_Index, so each table has at most one
                    // index managed by this method.
                    DataTable DtTemp = SysExecuteReader(SQLCommand.ToString(), new MySqlParameter("@KeyName", TableName + "_Index"));
                    if (DtTemp != null && DtTemp.Rows.Count > 0)
                    {
                        SQLCommand = new StringBuilder();
                        // An existing index with that name is dropped first so the CREATE below
                        // can redefine it with the new column list.
                        SQLCommand.Append("DROP INDEX " + TableName + "_Index ON " + TableName + ";");
                        Status = SysExecuteNonQuery(SQLCommand.ToString(), null);
                    }
                    SQLCommand = new StringBuilder();
                    // For table T and fields a, b this runs "CREATE INDEX T_Index ON T(a,b);".
                    // Status comes from this statement, replacing any result of the DROP.
                    SQLCommand.Append("CREATE INDEX " + TableName + "_Index ON " + TableName + "(" + IndexField.ToString() + ");");
                    Status = SysExecuteNonQuery(SQLCommand.ToString(), null);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Status;
        }

        /// <summary>
        /// 删除数据表属性
        /// </summary>
        /// <param name="TableName">数据表名称</param>
        /// <param name="FieldNames">字段名称</param>
        /// <returns>true:成功;false:失败</returns>
        internal override bool DropTableField(string TableName, List<string> FieldNames)
        {
            bool Status = false;
            try
            {
                #region 根据字段属性组合创建SQL语句
                // One ALTER TABLE ... DROP statement per name: dropping x and y from T sends "
                // ALTER TABLE T DROP x; ALTER TABLE T DROP y;".
                string SQLString = " ALTER TABLE " + TableName + " DROP";
                if (FieldNames != null)
                {
                    StringBuilder FieldSql = new StringBuilder();

                    foreach (string Name in FieldNames)
                    {
                        StringBuilder UpdateSql = new StringBuilder();
                        UpdateSql.Append(SQLString);
                        UpdateSql.Append(" " + Name);
                        UpdateSql.Append(";");
                        FieldSql.Append(UpdateSql);
                    }
                    // Runs as one batch on Conn; a failure anywhere makes the result false. The
                    // server runs the statements in order, so drops before the failing statement
                    // are not reported separately.
                    Status = SysExecuteNonQuery(FieldSql.ToString(), null);
                }
                #endregion
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Status;
        }
        /// <summary>
        /// 执行Insert,Update,Delete操作
        /// </summary>
        /// <param name="CommandText">SQL语句</param>
        /// <returns>true:成功;false:失败</returns>
        protected override bool SysExecuteNonQuery(string CommandText, params DbParameter[] Parameters)
        {
            // Runs on Conn without opening it, so callers are expected to have opened Conn first;
            // true means no exception was thrown, not that any rows were affected.
            bool Status = false;
            try
            {
                MySqlCommand SysCommand = new MySqlCommand();
                SysCommand.Connection = Conn;
                SysCommand.CommandText = CommandText;
                if (Parameters != null)
                {
                    // Parameters are added as given, without ToDbParam, so callers pass
                    // MySqlParameter instances; schema callers in this class pass null.
                    SysCommand.Parameters.AddRange(Parameters);
                }
                SysCommand.ExecuteNonQuery();
                Status = true;
            }
            catch (Exception ex)
            {
                StringBuilder Description = new StringBuilder();
                Description.Append("Sql:");
                Description.Append(CommandText);
                MyException.Record(ex, Description.ToString());
            }
            return Status;
        }
        /// <summary>
        /// 执行Select操作
        /// </summary>
        /// <param name="CommandText">SQL语句</param>
        /// <returns>执行过程中出现的异常:空表;否则DataTable[结果值符合预期的结果信息]</returns>
        protected override DataTable SysExecuteReader(string CommandText, params DbParameter[] Parameters)
        {
            // Created before the try so the method never returns null: a failed query yields an
            // empty table with no columns.
            DataTable DT = new DataTable();
            try
            {
                MySqlCommand SysCommand = new MySqlCommand();
                SysCommand.Connection = Conn;
                SysCommand.CommandText = CommandText;
                if (Parameters != null)
                {
                    SysCommand.Parameters.AddRange(Parameters);
                }
                using (MySqlDataAdapter SysAdapter = new MySqlDataAdapter(SysCommand))
                {
                    // DbDataAdapter.Fill opens a closed connection for the duration of the fill
                    // and closes it again, so this helper also works while Conn is closed.
                    SysAdapter.Fill(DT);
                }
            }
            catch (Exception ex)
            {
                StringBuilder Description = new StringBuilder();
                Description.Append("Sql:");
                Description.Append(CommandText);
                MyException.Record(ex, Description.ToString());
            }
            return DT;
        }
        /// <summary>
        /// 销毁
        /// </summary>
        public override void Dispose()
        {
            // Nothing is closed unless DisposeIsClose is set, so an instance can be disposed
            // without dropping its connections.
            if (this.DisposeIsClose)
            {
                // DataBaseOperationStatus marks an operation in progress on Conn; while it is set,
                // Conn is left open.
                if (!this.DataBaseOperationStatus)
                {
                    try
                    {
                        if (this.Conn != null)
                        {
                            // Open and any unlisted state such as Broken reach Close; Closed needs
                            // nothing, and Connecting, Executing and Fetching are left alone so an
                            // active command is not cut off.
                            switch (this.Conn.State)
                            {
                                case ConnectionState.Closed:
                                    break;
                                case ConnectionState.Open:
                                default:
                                    if (!this.DataBaseOperationStatus)
                                        this.Conn.Close();
                                    break;
                                case ConnectionState.Connecting:
                                case ConnectionState.Executing:
                                case ConnectionState.Fetching:
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MyException.Record(ex, ExceptionType.SQL);
                    }
                }
                // ExecuteNonQuery sets this lock's Status to true while it runs, so a write in
                // progress keeps NonQueryConn open.
                DbLockModel DbLockNonQuery = this.GetDbLock(SQLQueryType.NonQuery);
                try
                {
                    if (!DbLockNonQuery.Status && this.NonQueryConn != null)
                    {
                        switch (this.NonQueryConn.State)
                        {
                            case ConnectionState.Closed:
                                break;
                            case ConnectionState.Open:
                            default:
                                if (!DbLockNonQuery.Status)
                                    this.NonQueryConn.Close();
                                break;
                            case ConnectionState.Connecting:
                            case ConnectionState.Executing:
                            case ConnectionState.Fetching:
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex, ExceptionType.SQL);
                }

                // The same variable now holds the SELECT lock, which the locked ExecuteReader
                // overloads mark busy, so ReadConn is closed only between reads.
                DbLockNonQuery = this.GetDbLock(SQLQueryType.SELECT);
                try
                {
                    if (!DbLockNonQuery.Status && this.ReadConn != null)
                    {
                        switch (this.ReadConn.State)
                        {
                            case ConnectionState.Closed:
                                break;
                            case ConnectionState.Open:
                            default:
                                if (!DbLockNonQuery.Status)
                                    this.ReadConn.Close();
                                break;
                            case ConnectionState.Connecting:
                            case ConnectionState.Executing:
                            case ConnectionState.Fetching:
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex, ExceptionType.SQL);
                }
            }
        }
        /// <summary>
        /// 组合数据表创建的参数信息
        /// </summary>
        /// <param name="TableParam">数据表参数信息</param>
        /// <returns>true:成功;false:失败</returns>
        internal override bool MakeTableParam(TableParamModel TableParam)
        {
            bool Status = false;
            try
            {
                // Separator placed before every field except the first; it stays empty until one
                // field has been written.
                string point = string.Empty;
                StringBuilder CreateScript = new StringBuilder();
                StringBuilder IndexSQL = new StringBuilder();
                // IF NOT EXISTS lets the generated script run against a database where the table
                // already exists without failing.
                CreateScript.Append("CREATE TABLE IF NOT EXISTS ");
                CreateScript.Append(TableParam.Name);
                CreateScript.Append("(");

                if (TableParam.Fields != null)
                {
                    StringBuilder KeyScript = new StringBuilder();
                    foreach (KeyValuePair<string, SysTableFieldInFo> CurField in TableParam.Fields)
                    {
                        // The field objects are changed in place here and below (TableName,
                        // DbType, DefaultValue, AllowDBNull), so the caller's TableParam.Fields
                        // reflects the MySQL-specific values afterwards.
                        CurField.Value.TableName = TableParam.Name;
                        string Type = GetDbType(CurField.Value);
                        string DefaultValue = CurField.Value.DefaultValue;
                        // Any default containing IDENTITY becomes AUTO_INCREMENT, and the field is
                        // remembered as IntegerFieldName; with several such fields, the last one
                        // wins.
                        if (CurField.Value.DefaultValue != null && CurField.Value.DefaultValue.ToUpper().Contains("IDENTITY"))
                        {
                            DefaultValue = "AUTO_INCREMENT";
                            TableParam.IntegerFieldName = CurField.Value.Name;
                        }
                        // The DATETIMENOW marker turns the column into a non-null TIMESTAMP
                        // defaulting to CURRENT_TIMESTAMP, whatever type GetDbType produced.
                        if (CurField.Value.DefaultValue != null && CurField.Value.DefaultValue.ToUpper().Equals("DATETIMENOW"))
                        {
                            Type = "TIMESTAMP";
                            CurField.Value.DbType = Type;
                            DefaultValue = "CURRENT_TIMESTAMP";
                            CurField.Value.DefaultValue = "CURRENT_TIMESTAMP";
                            CurField.Value.DefaultValue = DefaultValue;
                            CurField.Value.AllowDBNull = false;
                        }
                        // NVARCHAR types become VARCHAR: NVARCHAR(50) is emitted as VARCHAR(50),
                        // and the stored DbType is reduced to plain VARCHAR.
                        if (CurField.Value.DbType.StartsWith("NVARCHAR"))
                        {
                            Type = Type.Replace("NVARCHAR", "VARCHAR");
                            CurField.Value.DbType = "VARCHAR";
                        }

                        if (!string.IsNullOrEmpty(point))
                        {
                            CreateScript.Append(point);
                        }
                        StringBuilder FieldScript = new StringBuilder();
                        FieldScript.Append(CurField.Value.Name);
                        FieldScript.Append(" " + Type);
                        // NOT NULL is emitted before the default or AUTO_INCREMENT clause, for
                        // example "Id <type> NOT NULL AUTO_INCREMENT".
                        if (!CurField.Value.AllowDBNull)
                        {
                            FieldScript.Append(" NOT NULL");
                        }
                        // AUTO_INCREMENT is written bare; any other default is written as DEFAULT
                        // x, and the field is listed in DefaultValueFields.
                        if (!string.IsNullOrEmpty(DefaultValue))
                        {
                            if (DefaultValue.Equals("AUTO_INCREMENT"))
                            {
                                FieldScript.Append(" " + DefaultValue);
                            }
                            else
                            {
                                TableParam.DefaultValueFields.Add(CurField.Value.Name);
                                FieldScript.Append(" DEFAULT " + DefaultValue);
                            }
                        }
                        CreateScript.Append(FieldScript.ToString());
                        point = ",";
                        // Primary-key fields are collected into one composite clause instead of
                        // per-column keys: fields a and b give "Primary Key(a,b)".
                        if (CurField.Value.PrimaryKey)
                        {
                            if (!string.IsNullOrEmpty(KeyScript.ToString()))
                            {
                                KeyScript.Append(",");
                            }
                            KeyScript.Append(CurField.Value.Name);
                            TableParam.PrimaryKeyFields.Add(CurField.Value.Name);
                        }
                        if (CurField.Value.IsIndex)
                        {
                            if (!string.IsNullOrEmpty(IndexSQL.ToString()))
                            {
                                IndexSQL.Append(",");
                            }
                            IndexSQL.Append(CurField.Value.Name);
                        }
                    }
                    // The key clause is appended after the last column, using the same separator,
                    // just before the closing parenthesis.
                    if (!string.IsNullOrEmpty(KeyScript.ToString()))
                    {
                        CreateScript.Append(point);
                        string PrimaryKey = "Primary Key(" + KeyScript.ToString() + ")";
                        CreateScript.Append(PrimaryKey);
                    }
                    CreateScript.Append(")");
                    CreateScript.Append(" ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;");
                    // Fields flagged IsIndex share one index named Name_Index. Its CREATE INDEX is
                    // appended after the semicolon, so CreateTableSql holds two statements meant
                    // to run as one batch.
                    if (!string.IsNullOrEmpty(IndexSQL.ToString()))
                    {
                        CreateScript.Append("CREATE INDEX " + TableParam.Name + "_Index ON " + TableParam.Name + "(" + IndexSQL.ToString() + ")");
                    }
                    // CreateTableSql and DeleteQuerySQL are set only on this path; a null Fields
                    // collection returns false and leaves both untouched.
                    TableParam.CreateTableSql = CreateScript.ToString();
                    TableParam.DeleteQuerySQL = "DROP TABLE " + TableParam.Name;
                    Status = true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Status;
        }
        #region 转换传入参数
        /// <summary>
        /// 将实体类字段转换成对应数据库实体对象(通过属性值转换)
        /// </summary>
        /// <typeparam name="T">实体类</typeparam>
        /// <param name="Item">实体类</param>
        /// <param name="Field">表字段信息</param>
        /// <returns>数据库字段操作符</returns>
        internal override DbParameter ToDbValue<T>(T Item, SysTableFieldInFo Field)
        {
            // The parameter name is the field name prefixed with @, which matches the @Name
            // placeholders expected in the generated SQL.
            MySqlParameter Para = new MySqlParameter();
            Para.ParameterName = "@" + Field.Name;
            Para.Value = null;
            try
            {
                // The value is read by reflection from the entity; with no Property, or when
                // GetValue throws, the parameter keeps a null Value.
                if (Field.Property != null)
                {
                    object Value = Field.Property.GetValue(Item, null);
                    Para.Value = Value;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Para;
        }
        /// <summary>
        /// 将实体类字段转成对应数据库实体对象(通过DataRow的值转换)
        /// </summary>
        /// <param name="Row">DataRow</param>
        /// <param name="Field">表字段信息</param>
        /// <returns>数据库字段操作符</returns>
        internal override DbParameter ToDbValue(DataRow Row, SysTableFieldInFo Field)
        {
            MySqlParameter Para = new MySqlParameter();
            Para.ParameterName = "@" + Field.Name;
            Para.Value = null;
            try
            {
                // The value is taken only when the row has a column with the field's name;
                // otherwise, or for a null row, the parameter keeps a null Value.
                if (Row != null && Row.Table.Columns.Contains(Field.Name))
                {
                    object Value = Row[Field.Name];
                    Para.Value = Value;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Para;
        }
        #endregion

        #region 通用查询和执行Sql语句的操作
        /// <summary>
        /// 执行查询Sql语句(Select方式)
        /// </summary>
        /// <typeparam name="T">实体对象</typeparam>
        /// <param name="Sql">Select String</param>
        /// <param name="Parameters">参数集(可省略参数集)</param>
        /// <returns>数据实体对象列表(可以为空)</returns>
        public override List<T> ExecuteReader<T>(string Sql, params System.Data.Common.DbParameter[] Parameters)
        {
            List<T> DbList = new List<T>();
            // Returns an empty list without locking when the instance is disabled or
            // CheckSelectSql rejects the text.
            if (!DataBaseStatus || !CheckSelectSql(Sql))
            {
                return DbList;
            }            
            // The SELECT lock serialises use of the shared ReadConn; Status is set while it is
            // held so Dispose will not close ReadConn during the read.
            DbLockModel DbLockSelect = GetDbLock(SQLQueryType.SELECT);
            try
            {
                LockManage.LockFlagEnter(DbLockSelect);
                DbLockSelect.Status = true;
                PropertyInfo[] Fields = GetCacheEntityPropertyInFo(typeof(T));
                if (Fields != null)
                {
                    // The result of ReadOpen is not used; the state check decides whether the
                    // query runs, so a failed open simply yields an empty list.
                    ReadOpen();
                    if (ReadConn.State== ConnectionState.Open)
                    {
                        MySqlCommand Command = new MySqlCommand();
                        Command.CommandText = Sql;
                        Command.Connection = ReadConn;
                        Command.CommandTimeout = CommandTimeout;
                        if (Parameters != null)
                            Command.Parameters.AddRange(ToDbParam(Parameters));
                        using (MySqlDataReader SqliteDataReader = Command.ExecuteReader())
                        {
                            while (SqliteDataReader.Read())
                            {
                                // One entity per result row, created through the parameterless
                                // constructor the generic constraint requires.
                                T Item = new T();
                                string FieldValue = string.Empty;
                                foreach (PropertyInfo Field in Fields)
                                {
                                    if (SqliteDataReader.GetOrdinal(Field.Name) >= 0)
                                    {
                                        // Each property whose name matches a result column
                                        // receives that column's text through SetEntityValue; a
                                        // DBNull value arrives as an empty string because
                                        // DBNull.ToString returns "".
                                        FieldValue = SqliteDataReader[Field.Name].ToString();
                                        SetEntityValue(Item, Field, FieldValue);
                                    }
                                }
                                DbList.Add(Item);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception mid-read the rows already mapped stay in the list, so the caller
                // can get a partial result without an error signal.
                MyException.Record(ex, ExceptionType.SQL, Sql);
            }
            finally
            {
                // Status is cleared before the lock is released, so Dispose never sees a free lock
                // still marked busy.
                DbLockSelect.Status = false;
                LockManage.LockFlagExit(DbLockSelect);
            }
            return DbList;
        }
        /// <summary>
        /// 执行查询Sql语句(Select方式)
        /// </summary>
        /// <typeparam name="T">实体对象</typeparam>
        /// <param name="Sql">Select String</param>
        /// <param name="Parameters">参数集(可省略参数集)</param>
        /// <returns>数据实体对象列表(可以为空)</returns>
        public override List<T> AsyncExecuteReader<T>(string Sql, params System.Data.Common.DbParameter[] Parameters)
        {
            List<T> DbList = new List<T>();
            if (!DataBaseStatus || !CheckSelectSql(Sql))
            {
                return DbList;
            }
            try
            {                
                // Same mapping as the locked ExecuteReader, but on a private connection and
                // without any lock; the work runs synchronously on the calling thread.
                PropertyInfo[] Fields = GetCacheEntityPropertyInFo(typeof(T));
                if (Fields != null)
                {
                    // A new connection from the same connection string is opened for this call and
                    // disposed by the using block; ReadConn and its lock are not touched.
                    using (MySqlConnection Conn_ = new MySqlConnection(MakeDBConnectionString()))
                    {
                        Conn_.Open();
                        if (Conn_.State == ConnectionState.Open)
                        {
                            MySqlCommand Command = new MySqlCommand();
                            Command.CommandText = Sql;
                            Command.Connection = Conn_;
                            Command.CommandTimeout = CommandTimeout;
                            if (Parameters != null)
                                Command.Parameters.AddRange(ToDbParam(Parameters));
                            using (MySqlDataReader SqliteDataReader = Command.ExecuteReader())
                            {
                                while (SqliteDataReader.Read())
                                {
                                    T Item = new T();
                                    string FieldValue = string.Empty;
                                    foreach (PropertyInfo Field in Fields)
                                    {
                                        if (SqliteDataReader.GetOrdinal(Field.Name) >= 0)
                                        {
                                            FieldValue = SqliteDataReader[Field.Name].ToString();
                                            SetEntityValue(Item, Field, FieldValue);
                                        }
                                    }
                                    DbList.Add(Item);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            return DbList;
        }

        /// <summary>
        /// 执行查询Sql语句(Select方式)
        /// </summary>
        /// <param name="Sql">Sql查询语句,提供了select的检测,执行update,Insert,Delete会导致一个异常产生</param>
        /// <param name="Parameters">参数集</param>
        /// <returns>执行过程中出现的异常:空表;否则DataTable[结果值符合预期的结果信息]</returns>
        public override DataTable ExecuteReader(string Sql, string TableName = null, params DbParameter[] Parameters)
        {
            // The table is named after TableName, or "NewTable" when none is given; it is returned
            // empty when the checks fail or the query throws.
            DataTable ResultTable = new DataTable(TableName == null ? "NewTable" : TableName);
            if (!DataBaseStatus || !CheckSelectSql(Sql))
            {
                return ResultTable;
            }
            DbLockModel DbLockSelect = GetDbLock(SQLQueryType.SELECT);
            try
            {
                // Same lock protocol as the generic ExecuteReader: Status stays true while
                // ReadConn is in use and is reset in finally.
                LockManage.LockFlagEnter(DbLockSelect);
                DbLockSelect.Status = true;
                ReadOpen();
                if (ReadConn.State== ConnectionState.Open)
                {
                    MySqlCommand MyCommand = new MySqlCommand();
                    MyCommand.CommandText = Sql;
                    MyCommand.Connection = ReadConn;
                    MyCommand.CommandTimeout = CommandTimeout;
                    if (Parameters != null)
                    {
                        MyCommand.Parameters.AddRange(ToDbParam(Parameters));
                    }
                    using (MySqlDataAdapter MyAdapter = new MySqlDataAdapter(MyCommand))
                    {
                        MyAdapter.Fill(ResultTable);
                    }
                }
            }
            catch (MySqlException MyEx)
            {
                // MySQL errors go to SQLExceptionHandle, which records only those it does not
                // recognise and may reopen Conn; other exceptions are always recorded with the
                // database path and SQL text.
                string Addition = string.Empty;
                Addition = Addition + "\r\nDB:" + this.DataBasePath;
                Addition = Addition + "\r\nSQL:" + Sql;               
                SQLExceptionHandle(MyEx, Addition);
            }
            catch (Exception ex)
            {
                string Addition = string.Empty;
                Addition = Addition + "\r\nDB:" + this.DataBasePath;
                Addition = Addition + "\r\nSQL:" + Sql;                
                MyException.Record(ex, ExceptionType.SQL, Addition);
            }
            finally
            {
                DbLockSelect.Status = false;
                LockManage.LockFlagExit(DbLockSelect);
            }
            return ResultTable;
        }

        /// <summary>
        /// 执行查询Sql语句(Select方式)
        /// </summary>
        /// <param name="Sql">Sql查询语句,提供了select的检测,执行update,Insert,Delete会导致一个异常产生</param>
        /// <param name="Parameters">参数集</param>
        /// <returns>执行过程中出现的异常:空表;否则DataTable[结果值符合预期的结果信息]</returns>
        public override DataTable SlaveExecuteReader(string Sql, string TableName = null, params DbParameter[] Parameters)
        {
            // Same as the DataTable ExecuteReader but on a fresh connection per call built from
            // MakeDBConnectionString, so it needs neither the SELECT lock nor ReadConn.
            DataTable ResultTable = new DataTable(TableName == null ? "NewTable" : TableName);
            if (!DataBaseStatus || !CheckSelectSql(Sql))
            {
                return ResultTable;
            }
            try
            {                
                // The using block closes and disposes the private connection even when Fill
                // throws.
                using (MySqlConnection Conn_ = new MySqlConnection(MakeDBConnectionString()))
                {
                    Conn_.Open();
                    if (Conn_.State == ConnectionState.Open)
                    {
                        MySqlCommand MyCommand = new MySqlCommand();
                        MyCommand.CommandText = Sql;
                        MyCommand.Connection = Conn_;
                        MyCommand.CommandTimeout = CommandTimeout;
                        if (Parameters != null)
                        {
                            MyCommand.Parameters.AddRange(ToDbParam(Parameters));
                        }
                        using (MySqlDataAdapter MyAdapter = new MySqlDataAdapter(MyCommand))
                        {
                            MyAdapter.Fill(ResultTable);
                        }
                    }
                }
            }
            catch (MySqlException MyEx)
            {
                string Addition = string.Empty;
                Addition = Addition + "\r\nDB:" + this.DataBasePath;
                Addition = Addition + "\r\nSQL:" + Sql;
                SQLExceptionHandle(MyEx, Addition);
            }
            catch (Exception ex)
            {
                string Addition = string.Empty;
                Addition = Addition + "\r\nDB:" + this.DataBasePath;
                Addition = Addition + "\r\nSQL:" + Sql;
                MyException.Record(ex, ExceptionType.SQL, Addition);
            }
            return ResultTable;
        }
        /// <summary>
        /// 执行Sql语句(Insert,Update,Delete方式)
        /// </summary>
        /// <param name="Sql">执行的Sql语句</param>
        /// <param name="Parameters">参数集</param>
        /// <returns>
        /// 返回条数
        /// 0,执行的Sql语句需求没有返回结果
        /// -1;执行过程中发生异常
        /// 大于0;SQL语句执行成功
        /// </returns>
        public override int ExecuteNonQuery(string Sql, params DbParameter[] Parameters)
        {
            int Status = 0;
            // Empty SQL or a disabled instance returns 0 without taking the lock. Unlike the
            // readers, no CheckSelectSql test is applied here.
            if (string.IsNullOrEmpty(Sql) || !DataBaseStatus)
            {
                return Status;
            }
            // The NonQuery lock serialises use of NonQueryConn; Status marks it busy so Dispose
            // leaves the connection open mid-write.
            DbLockModel DbLockNonQuery = GetDbLock(SQLQueryType.NonQuery);
            try
            {
                LockManage.LockFlagEnter(DbLockNonQuery);
                DbLockNonQuery.Status = true;
                // The result of NonQueryOpen is not used; when the open fails, the state check
                // skips execution and 0 is returned.
                NonQueryOpen();
                if (NonQueryConn.State== ConnectionState.Open)
                {
                    MySqlCommand MyCommand = new MySqlCommand();
                    MyCommand.Connection = NonQueryConn;
                    MyCommand.CommandText = Sql;
                    if (Parameters != null)
                    {
                        MyCommand.Parameters.AddRange(ToDbParam(Parameters));
                    }
                    // SQL that contains the LAST_INSERT_ID suffix runs as a scalar query. "INSERT
                    // INTO T(a) VALUES(1);SELECT LAST_INSERT_ID();" returns the new id, say 42,
                    // instead of the affected-row count 1.
                    if (Sql.ToUpper().IndexOf(this.IntegerQuerySQL) != -1)
                    {
                        Status = Convert.ToInt32(MyCommand.ExecuteScalar());
                    }
                    else
                    {
                        Status = MyCommand.ExecuteNonQuery();
                    }
                }
            }
            catch (MySqlException MyEx)
            {
                string Addition = string.Empty;
                Addition = Addition + "\r\nDB:" + this.DataBasePath;
                Addition = Addition + "\r\nSQL:" + Sql;
                // -1 is returned only for MySQL errors that SQLExceptionHandle does not recognise.
                // Recognised ones, such as a duplicate primary key, leave Status at 0, and so do
                // non-MySQL exceptions.
                if (!SQLExceptionHandle(MyEx, Addition))
                {
                    Status = -1;
                }
            }
            catch (Exception ex)
            {
                string Addition = string.Empty;
                Addition = Addition + "\r\nDB:" + this.DataBasePath;
                Addition = Addition + "\r\nSQL:" + Sql;
                MyException.Record(ex, ExceptionType.SQL, Addition);
            }
            finally
            {
                DbLockNonQuery.Status = false;
                LockManage.LockFlagExit(DbLockNonQuery);
            }
            return Status;
        }
        /// <summary>
        /// 执行Sql语句(Insert,Update,Delete方式)
        /// </summary>
        /// <param name="SqlList">执行的Sql语句集</param>
        /// <param name="TableName">数据表名称</param>
        /// <returns>
        /// 返回条数
        /// 0,执行的Sql语句需求没有返回结果
        /// -1;执行过程中发生异常
        /// 大于0;SQL语句执行成功
        /// </returns>
        public override int ExecuteNonQuery(List<SQLExecuteNonQueryModel> SqlList, string TableName = null)
        {
            // The return value is the sum of affected rows across the batch, 0 when nothing ran,
            // or -1 after an unrecognised error.
            int Status = 0;
            string CommandText = string.Empty;
            if (!DataBaseStatus)
            {
                return Status;
            }
            DbLockModel DbLockNonQuery = GetDbLock(SQLQueryType.NonQuery);
            try
            {
                LockManage.LockFlagEnter(DbLockNonQuery);
                DbLockNonQuery.Status = true;
                // A null or empty list runs nothing and returns 0, though the lock is still taken
                // and released.
                if (SqlList != null && SqlList.Count > 0)
                {
                    NonQueryOpen();
                    if(NonQueryConn.State== ConnectionState.Open)
                    {                                                                       
                        // All statements share one transaction on NonQueryConn; the using block
                        // disposes the transaction object when the block ends.
                        using (MySqlTransaction tran = NonQueryConn.BeginTransaction())
                        {
                            try
                            {
                                // Each statement gets its own command bound to the transaction;
                                // CommandText is kept so that error records name the statement
                                // that failed.
                                foreach (SQLExecuteNonQueryModel ExParams in SqlList)
                                {
                                    try
                                    {
                                        MySqlCommand MyCommand = new MySqlCommand();
                                        MyCommand.Connection = NonQueryConn;
                                        MyCommand.Transaction = tran;
                                        MyCommand.CommandText = ExParams.CommandText;
                                        CommandText = ExParams.CommandText;
                                        if (ExParams.Parameters != null)
                                        {
                                            MyCommand.Parameters.AddRange(ToDbParam(ExParams.Parameters));
                                        }
                                        // Affected rows accumulate: statements affecting 2, 0 and
                                        // 3 rows give 5.
                                        Status += MyCommand.ExecuteNonQuery();
                                    }
                                    catch (MySqlException MyEx)
                                    {

                                        string Addition = string.Empty;
                                        Addition = Addition + "\r\nDB:" + this.DataBasePath;
                                        Addition = Addition + "\r\nSQL:" + CommandText;
                                        // A recognised MySQL error, such as a duplicate key, skips
                                        // only that statement and the loop goes on; an
                                        // unrecognised one sets -1 and stops the loop.
                                        if (!SQLExceptionHandle(MyEx, Addition))
                                        {
                                            Status = -1;
                                            break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any non-MySQL exception for a statement sets -1 and
                                        // stops the loop at that statement.
                                        Status = -1;
                                        string Addition = string.Empty;
                                        Addition = Addition + "\r\nDB:" + this.DataBasePath;
                                        Addition = Addition + "\r\nSQL:" + CommandText;
                                        MyException.Record(ex, ExceptionType.SQL, Addition);
                                        break;
                                    }
                                }
                                // Commit runs after the loop ends, whether it finished every
                                // statement or stopped early.
                                tran.Commit();
                            }
                            catch (Exception ex)
                            {
                                string Addition = string.Empty;
                                Addition = Addition + "\r\nDB:" + this.DataBasePath;
                                Addition = Addition + "\r\nSQL:" + CommandText;
                                MyException.Record(ex, ExceptionType.SQL, Addition);
                                // Rollback is reached only when an exception escapes the
                                // per-statement handlers or comes from Commit itself.
                                tran.Rollback();
                            }
                        }
                    }                  
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL, CommandText);
            }
            finally
            {
                // Reset in finally so the lock is released and unmarked even when opening or
                // beginning the transaction throws.
                DbLockNonQuery.Status = false;
                LockManage.LockFlagExit(DbLockNonQuery);
            }
            return Status;
        }
        /// <summary>
        /// 异常处理
        /// </summary>
        /// <param name="ex">异常</param>
        /// <param name="Msg">消息</param>
        /// <returns>true:成功;false:失败</returns>
        protected override bool SQLExceptionHandle(DbException ex, string Msg)
        {
            // Classifies an error by its message text. True means the error is one of the
            // recognised kinds and is not recorded; false means it was recorded, and callers treat
            // that as a real failure.
            bool Flag = false;
            // Duplicate-key, uniqueness and too-long-value errors count as recognised, so callers
            // such as ExecuteNonQuery report 0 rather than -1 for them.
            if (ex.Message.Trim().ToLower().Contains("key 'primary'"))
            {
                Flag = true;
            }
            if (ex.Message.Trim().ToLower().Contains("not unique"))
            {
                Flag = true;
            }
            if (ex.Message.Trim().ToLower().Contains("data too long for column"))
            {
                Flag = true;
            }
            // Closed-connection messages also call Open, which acts only on Conn, not on ReadConn
            // or NonQueryConn, and the error still counts as recognised.
            if (ex.Message.Trim().ToLower().Contains("database is not open"))
            {
                Flag = true;
                this.Open();
            }
            if (ex.Message.Trim().ToLower().Contains("connection was closed"))
            {
                Flag = true;
                this.Open();
            }
            // Only unrecognised errors are recorded, along with the extra text the caller built
            // (database path and SQL).
            if (!Flag)
            {
                MyException.Record(ex, ExceptionType.SQL, Msg);
            }
            return Flag;
        }

        /// <summary>
        /// 转换成Db格式的类型
        /// </summary>
        /// <param name="DbParamList">参数集</param>
        /// <returns>参数集</returns>
        protected override DbParameter[] ToDbParam(DbParameter[] DbParamList)
        {
            // Converts any DbParameter array into MySqlParameter instances, keeping the input
            // order.
            List<MySqlParameter> DbParam = new List<MySqlParameter>();
            try
            {
                MySqlParameter Param = new MySqlParameter();
                foreach (DbParameter ExVar in DbParamList)
                {
                    // Parameters that are already MySqlParameter are reused as the same instances,
                    // not copied.
                    if (ExVar is MySqlParameter)
                    {
                        DbParam.Add(ExVar as MySqlParameter);
                    }
                    else
                    {
                        // Other providers' parameters are rebuilt with the same name, value and
                        // DbType: a parameter "@Id" with value 5 and DbType Int32 becomes new
                        // MySqlParameter("@Id", 5) with DbType Int32.
                        Param = new MySqlParameter(ExVar.ParameterName, ExVar.Value);
                        Param.DbType = ExVar.DbType;
                        DbParam.Add(Param);
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            // On an exception, including a null input array, the parameters converted so far are
            // returned, possibly an empty array.
            return DbParam.ToArray();
        }

        #endregion

        #endregion
    }
}
