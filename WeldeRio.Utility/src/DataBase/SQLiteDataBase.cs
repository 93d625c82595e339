using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Text;

namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// Members used here without declaration, such as DataBasePath, Password, FirstOpen,
    /// DataBaseStatus, AppTableParamInFos and the lock objects, come from the base type and are
    /// shared by all three connections of one instance.
    /// </summary>
    public class SQLiteDataBase : IDataBase
    {
        /// <summary>
        /// Null until EncryptionSupported is first read; being static, the probe result is shared
        /// by every instance of the class rather than recomputed per database.
        /// </summary>
        private static bool? _EncryptionSupported;

        /// <summary>
        /// 本机的SQLite.Interop是否支持加密(Linux版没有sqlite3_key，此时数据库不加密)
        /// </summary>
        private static bool EncryptionSupported
        {
            // The probe sets a password on an in-memory connection and opens it; a native library
            // without the key entry point throws EntryPointNotFoundException there, which is
            // cached as false. Any other exception escapes the getter and leaves the cache null,
            // so the probe runs again on the next read.
            get
            {
                if (_EncryptionSupported == null)
                {
                    try
                    {
                        // An in-memory data source needs no file, so the probe creates nothing on
                        // disk and the using block discards the connection at once.
                        using (SQLiteConnection Test = new SQLiteConnection("Data Source=:memory:"))
                        {
                            Test.SetPassword("test");
                            Test.Open();
                        }
                        _EncryptionSupported = true;
                    }
                    catch (EntryPointNotFoundException)
                    {
                        _EncryptionSupported = false;
                    }
                }
                // Both branches above assign the field, and any other exception has already left
                // the getter, so Value is never read while it is null.
                return _EncryptionSupported.Value;
            }
        }

        /// <summary>
        /// 数据库链接
        /// </summary>
        private SQLiteConnection Conn
        { get; set; }

        /// <summary>
        /// Opened by ReadOpen and used by both locked ExecuteReader overloads; Dispose closes it
        /// under the SELECT lock from GetDbLock.
        /// </summary>
        private SQLiteConnection ReadConn
        {
            get; set;
        }

        /// <summary>
        /// Opened by NonQueryOpen and used by both ExecuteNonQuery overloads, including the batch
        /// transaction; Dispose closes it under the NonQuery lock.
        /// </summary>
        private SQLiteConnection NonQueryConn
        {
            get; set;
        }

        private bool _CaseSensitiveLike = false;

        /// <summary>
        /// 忽略大小写的Like
        /// </summary>
        public bool CaseSensitiveLike
        {
            // True makes CreateDataBase issue case_sensitive_like=1, so LIKE compares case
            // exactly; the default false issues 0, so 'abc' LIKE 'ABC' matches.
            get { return _CaseSensitiveLike; }
            set { _CaseSensitiveLike = value; }
        }

        //SQLitePragmaCacheSize
        private int _CacheSize = 8000;

        public int CacheSize
        {
            get
            {
                return _CacheSize;
            }
            set
            {
                // Values under 2000 are raised to 2000, so setting 500 stores 2000 while 9000 is
                // kept as given; negative values are raised the same way.
                if (value < 2000)
                {
                    _CacheSize = 2000;
                }
                else
                {
                    _CacheSize = value;
                }

            }
        }

        /// <summary>
        /// Sets the SQLite-specific values that the base type reads; nothing touches the file until
        /// CreateDataBase or one of the Open methods runs.
        /// </summary>
        public SQLiteDataBase() : base()
        {
            // ExecuteNonQuery upper-cases the caller's SQL and searches for this exact text, so
            // 'insert ...;select last_insert_rowid();' matches, but '; SELECT LAST_INSERT_ROWID()'
            // with a space after the semicolon does not and returns a change count instead of the
            // new row id.
            IntegerQuerySQL = ";SELECT LAST_INSERT_ROWID();";
            base.DataBaseType = DataBaseTypeOption.SQLite;
            base.DataBaseMaxSize = 10000;
            base.DataBaseSize = 1;
            // The #DataBasePath# token marks where the file path goes in the connection text that
            // MakeDBConnectionString returns.
            base.DataBaseConnectionFormat = "Data Source=#DataBasePath#";
        }

        /// <summary>
        /// 打开数据库(如果数据库不存在则创建)
        /// </summary>
        /// <returns>返回打开状态</returns>
        protected override bool Open()
        {
            // Returns true only when the file exists and every step through the first-open probe
            // completes without an exception; even when the recovery in the outer catch reopens
            // Conn successfully, the result stays false.
            bool Status = false;
            try
            {
                // Opening a missing path would let SQLite create an empty file, so Open never
                // creates one; CreateDataBase does that before calling Open.
                if (File.Exists(DataBasePath))
                {
                    // Conn is built once and reused; later calls only reopen it when something,
                    // such as Dispose, has closed it.
                    if (Conn == null)
                    {
                        string cs = MakeDBConnectionString();
                        // DataBaseName falls back to the file name without its extension, so a
                        // path ending in data/app.db yields app.
                        if (string.IsNullOrEmpty(DataBaseName))
                        {
                            DataBaseName = Path.GetFileNameWithoutExtension(DataBasePath);
                        }

                        Conn = new SQLiteConnection(cs);
                    }
                    // SetPassword has to be called on a closed connection before Open to take
                    // effect, which is why it sits inside this state check.
                    if (Conn.State != ConnectionState.Open)
                    {
                        // When EncryptionSupported is false the password is not applied at all, so
                        // the file is opened as an unencrypted database even though Password is
                        // set.
                        if(!string.IsNullOrEmpty(Password) && EncryptionSupported)
                        {
                            Conn.SetPassword(Password);
                        }
                        //启动链接
                        Conn.Open();
                        // A second Open is attempted only when the first call returned without
                        // leaving the connection open.
                        if (Conn.State != ConnectionState.Open)
                        {
                            //启动链接
                            Conn.Open();
                        }
                    }
                    // FirstOpen is shared with ReadOpen and NonQueryOpen, so only whichever of the
                    // three connections opens first runs this probe; the others skip it.
                    if(FirstOpen)
                    {
                        try
                        {
                            // Opening does not read the database pages, so a wrong or missing key
                            // shows up only on the first real read; listing sqlite_master forces
                            // that read, and the SQLite error text then names the encryption
                            // mismatch.
                            StringBuilder SqlStr = new StringBuilder();
                            SqlStr.Append("SELECT ");
                            SqlStr.Append(" name ");
                            SqlStr.Append(" FROM sqlite_master");
                            SqlStr.Append(" WHERE type='table' ");
                            SQLiteCommand TempCmd = new SQLiteCommand()
                            {
                                CommandText = SqlStr.ToString(),
                                Connection = Conn
                            };
                            SQLiteDataReader Reader = TempCmd.ExecuteReader();
                            Reader.Close();
                        }
                        catch(SQLiteException ex)
                        {
                            // Only the encryption message with a configured password leads to
                            // ChangePassword using that same Password on the open connection; any
                            // other SQLiteException from the probe is dropped here.
                            if(!string.IsNullOrEmpty(Password) && ex.Message.ToLower().Contains("file is encrypted or is not a database"))
                            {
                                if (Conn.State != ConnectionState.Open)
                                {
                                    //启动链接
                                    Conn.Open();
                                }
                                Conn.ChangePassword(Password);
                            }
                        }
                        
                        // Cleared whether or not the probe succeeded, so a failed probe is never
                        // repeated on later opens of any of the three connections.
                        FirstOpen = false;
                    }
                  
                    Status = true;
                }
                else
                {
                    // Only the missing-file branch clears DataBaseStatus; the public query methods
                    // test it first and return empty results while it is false.
                    base.DataBaseStatus = false;
                }
            }
            catch (Exception ex)
            {
                // Matching is on the lower-cased message text. In this branch a new Conn replaces
                // the old one without SetPassword, is opened, and gets Password written through
                // ChangePassword when one is set; an exception thrown during this recovery is not
                // caught and leaves Open.
                if (ex.Message.ToLower().Contains("file is encrypted or is not a database"))
                {
                    //如果数据库设置了密码，但是未赋值
                    string cs = MakeDBConnectionString();
                    Conn = new SQLiteConnection(cs);
                    Conn.Open();
                    if(!string.IsNullOrEmpty(Password))
                    {
                        Conn.ChangePassword(Password);
                    }
                }
                else
                {
                    // Any other failure is recorded as an SQL exception and Open returns false
                    // with Conn in whatever state it reached.
                    MyException.Record(ex, ExceptionType.SQL);
                }
            }
            return Status;
        }

        /// <summary>
        /// Follows the same steps as Open for ReadConn, without the second Open attempt, and shares
        /// FirstOpen, DataBaseName and Password with Open and NonQueryOpen.
        /// </summary>
        protected bool ReadOpen()
        {
            bool Status = false;
            try
            {
                // A missing file returns false and clears DataBaseStatus without creating
                // ReadConn, so callers that then read ReadConn.State hit a null connection and end
                // in their own catch.
                if (File.Exists(DataBasePath))
                {
                    // ReadConn uses the same connection text as Conn but is a separate SQLite
                    // connection with its own open state.
                    if (ReadConn == null)
                    {
                        string cs = MakeDBConnectionString();
                        if (string.IsNullOrEmpty(DataBaseName))
                        {
                            DataBaseName = Path.GetFileNameWithoutExtension(DataBasePath);
                        }
                        ReadConn = new SQLiteConnection(cs);
                    }
                    // The password is applied only while closed, because SetPassword must come
                    // before Open.
                    if (ReadConn.State != ConnectionState.Open)
                    {
                        if (!string.IsNullOrEmpty(Password) && EncryptionSupported)
                        {
                            ReadConn.SetPassword(Password);
                        }
                        //启动链接
                        ReadConn.Open();
                    }
                    // Runs only if neither Open nor NonQueryOpen has already cleared the shared
                    // flag.
                    if(FirstOpen)
                    {
                        try
                        {
                            StringBuilder SqlStr = new StringBuilder();
                            SqlStr.Append("SELECT ");
                            SqlStr.Append(" name ");
                            SqlStr.Append(" FROM sqlite_master");
                            SqlStr.Append(" WHERE type='table' ");
                            SQLiteCommand TempCmd = new SQLiteCommand()
                            {
                                CommandText = SqlStr.ToString(),
                                Connection = ReadConn
                            };
                            SQLiteDataReader Reader = TempCmd.ExecuteReader();
                            Reader.Close();
                        }
                        catch (SQLiteException ex)
                        {
                            // As in Open, only the encryption message with a configured password
                            // leads to ChangePassword with the same Password; other probe errors
                            // are dropped.
                            if (!string.IsNullOrEmpty(Password) && ex.Message.ToLower().Contains("file is encrypted or is not a database"))
                            {
                                if (ReadConn.State != ConnectionState.Open)
                                {
                                    //启动链接
                                    ReadConn.Open();
                                }
                                ReadConn.ChangePassword(Password);
                            }
                        }
                        
                        FirstOpen = false;
                    }
                    // Success means the file exists and the probe, when it ran, did not throw past
                    // its own catch.
                    Status = true;
                }
                else
                {
                    // Same rule as Open: a missing file disables the instance through
                    // DataBaseStatus.
                    base.DataBaseStatus = false;
                }
            }
            catch (Exception ex)
            {
                // Recovery replaces ReadConn with a new connection opened without SetPassword and
                // then applies Password through ChangePassword; ReadOpen still returns false.
                if (ex.Message.ToLower().Contains("file is encrypted or is not a database"))
                {
                    //如果数据库设置了密码，但是未赋值
                    string cs = MakeDBConnectionString();
                    ReadConn = new SQLiteConnection(cs);
                    ReadConn.Open();
                    if (!string.IsNullOrEmpty(Password))
                    {
                        ReadConn.ChangePassword(Password);
                    }
                }
                else
                {
                    MyException.Record(ex, ExceptionType.SQL);
                }
            }
            return Status;
        }

        /// <summary>
        /// Follows the same steps as ReadOpen for NonQueryConn, the connection both ExecuteNonQuery
        /// overloads run on.
        /// </summary>
        protected bool NonQueryOpen()
        {
            bool Status = false;
            try
            {
                if (File.Exists(DataBasePath))
                {
                    // NonQueryConn is created once and kept, so the batch transaction and single
                    // statements share one connection.
                    if (NonQueryConn == null)
                    {
                        string cs = MakeDBConnectionString();
                        if (string.IsNullOrEmpty(DataBaseName))
                        {
                            DataBaseName = Path.GetFileNameWithoutExtension(DataBasePath);
                        }
                        NonQueryConn = new SQLiteConnection(cs);
                    }
                    // SetPassword is applied before Open, and only when the native library
                    // supports encryption.
                    if (NonQueryConn.State != ConnectionState.Open)
                    {
                        if (!string.IsNullOrEmpty(Password) && EncryptionSupported)
                        {
                            NonQueryConn.SetPassword(Password);
                        }
                        //启动链接
                        NonQueryConn.Open();
                    }
                    // Shared FirstOpen means this probe runs only when NonQueryConn is the first
                    // connection opened on this instance.
                    if (FirstOpen)
                    {
                        try
                        {
                            StringBuilder SqlStr = new StringBuilder();
                            SqlStr.Append("SELECT ");
                            SqlStr.Append(" name ");
                            SqlStr.Append(" FROM sqlite_master");
                            SqlStr.Append(" WHERE type='table' ");
                            SQLiteCommand TempCmd = new SQLiteCommand()
                            {
                                CommandText = SqlStr.ToString(),
                                Connection = NonQueryConn
                            };
                            SQLiteDataReader Reader = TempCmd.ExecuteReader();
                            Reader.Close();
                        }
                        catch (SQLiteException ex)
                        {
                            // Only the encryption message with a configured password leads to
                            // ChangePassword with the same Password; other SQLite errors from the
                            // probe are dropped.
                            if (!string.IsNullOrEmpty(Password) && ex.Message.ToLower().Contains("file is encrypted or is not a database"))
                            {
                                if (NonQueryConn.State != ConnectionState.Open)
                                {
                                    //启动链接
                                    NonQueryConn.Open();
                                }
                                NonQueryConn.ChangePassword(Password);
                            }
                        }

                        FirstOpen = false;
                    }
                    // True here is what both ExecuteNonQuery overloads rely on before they check
                    // NonQueryConn.State.
                    Status = true;
                }
                else
                {
                    base.DataBaseStatus = false;
                }
            }
            catch (Exception ex)
            {
                // Recovery replaces NonQueryConn with a new connection opened without SetPassword
                // and applies Password through ChangePassword; the method still returns false.
                if (ex.Message.ToLower().Contains("file is encrypted or is not a database"))
                {
                    //如果数据库设置了密码，但是未赋值
                    string cs = MakeDBConnectionString();
                    NonQueryConn = new SQLiteConnection(cs);
                    NonQueryConn.Open();
                    if (!string.IsNullOrEmpty(Password))
                    {
                        NonQueryConn.ChangePassword(Password);
                    }
                }
                else
                {
                    MyException.Record(ex, ExceptionType.SQL);
                }
            }
            return Status;
        }

        /// <summary>
        /// 变更数据库密码
        /// </summary>
        /// <param name="NewPassword">新密码</param>
        /// <returns></returns>
        public override bool ChangePassword(string NewPassword)
        {
            // Returns true only when Conn accepts the new key; failures are recorded and leave
            // Password unchanged.
            bool Status = false;
            try
            {
                // Holds the LockDataBaseOperation lock for the whole change, the same lock Dispose
                // takes before it closes Conn; the finally releases it on every path.
                LockManage.LockFlagEnter(LockDataBaseOperation);
                // The result of Open is not checked; if Conn was never created because the file is
                // missing, the next line throws and the catch returns false.
                Open();
                Conn.ChangePassword(NewPassword);
                // Password is updated only after the key change succeeds; ReadConn and
                // NonQueryConn pick up the new value only the next time their Open method applies
                // SetPassword to a closed connection.
                Password = NewPassword;
                Status = true;
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            finally
            {
                LockManage.LockFlagExit(LockDataBaseOperation);
            }
            return Status;
        }

        /// <summary>
        /// 创建数据库(如果未创建数据库则创建否则返回当前连接)
        /// </summary>
        /// <returns>返回连接</returns>
        protected override bool CreateDataBase()
        {
            bool Status = false;
            StringBuilder TempSql = new StringBuilder();
            try
            {
                // IsNewDataBase is set only when this call creates the file, so an existing file
                // leaves it unchanged; the folder is created before the empty database file is
                // written.
                if (!File.Exists(DataBasePath))
                {
                    IsNewDataBase = true;
                    FileHelper.CreateFolder(DataBasePath);
                    //创建数据库
                    SQLiteConnection.CreateFile(DataBasePath);
                }
                //打开数据库
                Open();
                if (Conn.State == ConnectionState.Open)
                {
                    //Vacuum重建数据库
                    SysExecuteNonQuery("vacuum", null);
                    if (CaseSensitiveLike)
                    {
                        //对大小写敏感
                        SysExecuteNonQuery("PRAGMA case_sensitive_like=1", null);
                    }
                    else
                    {
                        //对大小写不敏感
                        SysExecuteNonQuery("PRAGMA case_sensitive_like=0", null);
                    }
                    //打开查询行数功能
                    SysExecuteNonQuery("PRAGMA count_changes=1", null);
                    //同步设置为NORMAL
                    SysExecuteNonQuery("PRAGMA synchronous=NORMAL", null);
                    // Uses the floored CacheSize, so the default sends cache_size=8000 and a
                    // configured 500 sends 2000.
                    SysExecuteNonQuery("PRAGMA cache_size=" + CacheSize.ToString(), null);
                    Status = true;
                }
            }
            catch (Exception ex)
            {
                // DataBaseMessage keeps the full exception text so callers can read why creation
                // failed.
                DataBaseMessage = ex.ToString();
                StringBuilder lr = new StringBuilder();
                lr.Append("Error:" + ex.ToString());
                lr.Append("SQLCommand:" + TempSql.ToString());
                MyException.Record(ex, ExceptionType.SQL, lr.ToString());
            }
            return Status;
        }

        /// <summary>
        /// 删除数据库文件
        /// </summary>
        /// <returns></returns>
        public override bool DeleteDataBase()
        {
            bool Status = false;
            try
            {
                var ConnState = Conn.State;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Status;
        }

        /// <summary>
        /// 获取数据库对象信息
        /// </summary>
        protected override void LoadDbObjectInFo()
        {
            // Any failure is recorded, and DbObjectInFos keeps whatever tables were added before
            // it.
            try
            {
                // The list is replaced before the query, so a failed load leaves an empty list
                // rather than the previous one.
                DbObjectInFos = new List<DbObjectModel>();
                StringBuilder SqlStr = new StringBuilder();
                Open();
                if (Conn.State == ConnectionState.Open)
                {
                    SqlStr = new StringBuilder();
                    SqlStr.Append("SELECT ");
                    SqlStr.Append(" name ");
                    SqlStr.Append(" FROM sqlite_master");
                    SqlStr.Append(" WHERE type='table' ");
                    // Only tables are listed; indexes, views and triggers in sqlite_master are
                    // excluded by the type filter. SysExecuteReader returns an empty table on
                    // error, so a failed query simply adds nothing.
                    DataTable TempTable = SysExecuteReader(SqlStr.ToString());
                    if (TempTable != null && TempTable.Rows.Count > 0)
                    {
                        foreach (DataRow Row in TempTable.Rows)
                        {
                            // A NULL name reads as an empty string through ToString and is
                            // skipped, as is an empty one.
                            if (!string.IsNullOrEmpty(Row["name"].ToString()))
                            {
                                DbObjectModel TempTableSchema = new DbObjectModel();
                                TempTableSchema.Name = Row["name"].ToString();
                                TempTableSchema.ObjectType = DbObjectTypeOption.Table;
                                DbObjectInFos.Add(TempTableSchema);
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
        /// 获取数据库表文件信息
        /// </summary>
        /// <param name="TableName"></param>
        /// <returns></returns>
        internal override Dictionary<string, SysTableFieldInFo> GetDbTableFileInFos(string TableName)
        {
            // Returns an empty dictionary for an unknown table or any error, never null, keyed by
            // column name.
            Dictionary<string, SysTableFieldInFo> Result = new Dictionary<string, SysTableFieldInFo>();
            try
            {
                StringBuilder SqlStr = new StringBuilder();
                SqlStr.Append("PRAGMA TABLE_INFO");
                SqlStr.Append("('" + TableName + "')");
                DataTable TempTable = SysExecuteReader(SqlStr.ToString());
                if (TempTable != null && TempTable.Rows.Count > 0)
                {
                    SqlStr = new StringBuilder();
                    SqlStr.Append("SELECT * FROM SQLITE_MASTER ");
                    SqlStr.Append("WHERE TYPE='index' AND TBL_NAME=@TableName");
                   // Index rows for the table are fetched once, before the column loop, and reused
                   // for every column.
                   DataTable TableIndex = SysExecuteReader(SqlStr.ToString(), new SQLiteParameter("@TableName", TableName));
                    foreach (DataRow Row in TempTable.Rows)
                    {
                        SysTableFieldInFo TempField = new SysTableFieldInFo();
                        TempField.ID = System.Convert.ToInt32(Row["CID"].ToString());
                        TempField.Name = Row["Name"].ToString();
                        TempField.DbType = Row["Type"].ToString().ToUpper();
                        // The declared type is upper-cased first, so varchar(50) becomes DbType
                        // VARCHAR with DbLength 50; a type without parentheses keeps its full text
                        // and leaves DbLength unset.
                        if (TempField.DbType.EndsWith(")"))
                        {
                            string TempLength = TempField.DbType.Substring(TempField.DbType.IndexOf("("));
                            TempLength = TempLength.Replace("(", "").Replace(")", "");
                            TempField.DbLength = ConvertEntity.ConvertEntity.ToInt(TempLength);
                            TempField.DbType = TempField.DbType.Substring(0, TempField.DbType.IndexOf("("));
                        }
                        // notnull is 0 or 1, so 0 means NULL is allowed; pk is 0 for ordinary
                        // columns and the column's position in the key otherwise, so any non-zero
                        // value marks a key column.
                        TempField.AllowDBNull = Row["NotNull"].ToString() == "0" ? true : false;
                        // A NULL default reads as an empty string; any other default is
                        // upper-cased, so 'abc' is reported as 'ABC'.
                        TempField.DefaultValue = Row["Dflt_Value"].ToString().ToUpper();
                        TempField.PrimaryKey = Row["PK"].ToString() == "0" ? false : true;
                        if(TableIndex != null && TableIndex.Rows.Count > 0)
                        {
                            // Indexes with NULL SQL are the automatic ones SQLite builds for
                            // PRIMARY KEY and UNIQUE constraints; the filter keeps only indexes
                            // created by CREATE INDEX statements.
                            DataRow[] IndexRowList = TableIndex.Select("SQL IS NOT NULL");
                            foreach (DataRow IndexRow in IndexRowList)
                            {
                                DataTable IndexInfo = SysExecuteReader("SELECT name FROM pragma_index_info(@IndexName)", new SQLiteParameter("@IndexName", IndexRow["Name"].ToString()));
                                // Single quotes in the name are doubled so the DataTable.Select
                                // filter stays a valid string literal.
                                if (IndexInfo != null && IndexInfo.Select("Name = '" + TempField.Name.Replace("'", "''") + "'").Length > 0)
                                {
                                    TempField.IsIndex = true;
                                }
                            }
                        }
                        // If two rows share a name, only the first is kept.
                        if (!Result.ContainsKey(TempField.Name))
                        {
                            Result.Add(TempField.Name, TempField);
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
        /// Builds one ALTER TABLE ADD COLUMN statement per field, joins them with semicolons and
        /// runs the whole text in one SysExecuteNonQuery call on Conn; a null list returns false
        /// without touching the database.
        /// </summary>
        protected override bool AddTableField(string TableName, List<SysTableFieldInFo> FieldParams)
        {
            bool Status = false;
            try
            {
                // For fields A and B on table T, each taking the type GetDbType returns, the text
                // becomes ' ALTER TABLE T ADD COLUMN A type; ALTER TABLE T ADD COLUMN B type;'.
                string TableNameMark = " ALTER TABLE " + TableName + " ADD COLUMN";
                if (FieldParams != null)
                {
                    StringBuilder SqlStr = new StringBuilder();
                    foreach (SysTableFieldInFo TempField in FieldParams)
                    {
                        string DbType = GetDbType(TempField);
                        StringBuilder TempCmd = new StringBuilder();
                        TempCmd.Append(TableNameMark);
                        TempCmd.Append(" " + TempField.Name);
                        TempCmd.Append(" " + DbType);
                        // SQLite rejects ADD COLUMN with NOT NULL unless a non-null default is
                        // given, and here NOT NULL is appended only inside this default branch, so
                        // a field without a default is added as nullable whatever AllowDBNull
                        // says.
                        if (!string.IsNullOrEmpty(TempField.DefaultValue))
                        {
                            // This IDENTITY test is case-sensitive and prefix-only, unlike
                            // MakeTableParam's, which upper-cases and searches anywhere. An
                            // IDENTITY field takes its clause from GetDefaultValue, and gets no
                            // default clause when that returns empty.
                            if (!TempField.DefaultValue.StartsWith("IDENTITY"))
                            {
                                TempCmd.Append(" DEFAULT(" + TempField.DefaultValue + ")");
                            }
                            else
                            {
                                //默认值是自增长
                                string DefaultValue = GetDefaultValue(TempField);
                                if (!string.IsNullOrEmpty(DefaultValue))
                                {
                                    TempCmd.Append(" " + DefaultValue);
                                }
                            }
                            //非空
                            if (!TempField.AllowDBNull)
                            {
                                TempCmd.Append(" NOT NULL");
                            }
                        }
                        // Every statement ends with a semicolon, so the joined text runs as
                        // several statements in one command.
                        TempCmd.Append(";");
                        SqlStr.Append(TempCmd.ToString());
                    }
                    // Status reflects the single combined call, so a failure in any statement
                    // returns false, though statements before it may already have altered the
                    // table, since no transaction wraps them.
                    Status = SysExecuteNonQuery(SqlStr.ToString());
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }

            return Status;
        }

        protected override bool AlterTableField(string TableName, List<SysTableFieldInFo> FieldParams)
        {
            // Rebuilds the table in place: drop any leftover Temp_ table, rename the live table to
            // Temp_ plus its name, recreate it from TableParam.CreateTableSql, copy rows across
            // and drop the copy.
            bool Status = false;
            try
            {
                // The table must be registered in AppTableParamInFos, with CreateTableSql filled
                // by MakeTableParam; otherwise false is returned with no change. FieldParams is
                // only checked for null, because the new shape comes entirely from TableParam.
                if (FieldParams != null && AppTableParamInFos.ContainsKey(TableName))
                {
                    TableParamModel TableParam = AppTableParamInFos[TableName];
                    // The current columns are read before the rename, because afterwards no table
                    // of that name exists until it is recreated.
                    Dictionary<string, SysTableFieldInFo> DBTableFields = GetDbTableFileInFos(TableName);
                    string TempTable = "Temp_" + TableName;
                    //删除已存在的临时表
                    StringBuilder SqlStr = new StringBuilder();
                    SqlStr.Append("DROP TABLE IF EXISTS ");
                    SqlStr.Append(TempTable);
                    // Dropping a leftover Temp_ table first lets the rename below succeed even if
                    // an earlier rebuild stopped partway.
                    SysExecuteNonQuery(SqlStr.ToString());

                    //①重命名原表
                    SqlStr = new StringBuilder();
                    // For table Users the rename is ALTER TABLE Users RENAME TO Temp_Users; every
                    // later step depends on it succeeding, and if it fails the original table is
                    // left as it was.
                    SqlStr.Append("ALTER TABLE ");
                    SqlStr.Append(TableName);
                    SqlStr.Append(" RENAME TO ");
                    SqlStr.Append(TempTable);

                    // Only a successful rename leads to the drop, recreate and copy steps;
                    // otherwise Status stays false.
                    if (SysExecuteNonQuery(SqlStr.ToString()))
                    {
                        //根据表定义重新创建表
                        SqlStr = new StringBuilder();
                        SqlStr.Append("DROP TABLE IF EXISTS ");
                        SqlStr.Append(TableName);
                        SysExecuteNonQuery(SqlStr.ToString());

                        SqlStr = new StringBuilder();
                        SqlStr.Append("DROP INDEX IF EXISTS ");
                        SqlStr.Append(TableName + "_Index");
                        // A renamed table keeps its indexes under their old names, so Users_Index
                        // now belongs to Temp_Users; dropping it frees the name for the CREATE
                        // INDEX that CreateTableSql may contain.
                        SysExecuteNonQuery(SqlStr.ToString());
                        //生成SQLITE建表语句
                        if (SysExecuteNonQuery(TableParam.CreateTableSql))
                        {
                            SqlStr = new StringBuilder();
                            SqlStr.Append("INSERT INTO ");
                            SqlStr.Append(TableName);
                            SqlStr.Append("(");
                            StringBuilder TempField1 = new StringBuilder();
                            StringBuilder TempField2 = new StringBuilder();
                            // Lists follow TableParam.Fields order. A field already in the old
                            // table copies itself, a new field takes GetDefaultValue's text, and a
                            // new field with no default is left out so its column DEFAULT or NULL
                            // applies. Old columns missing from Fields are dropped. With old A,B
                            // and fields A,B,C where GetDefaultValue gives 0 for C: INSERT INTO
                            // T(A,B,C) SELECT A,B,0 FROM Temp_T.
                            foreach (KeyValuePair<string, SysTableFieldInFo> Item in TableParam.Fields)
                            {
                                //在数据库表中存在的字段
                                if (DBTableFields.ContainsKey(Item.Key))
                                {
                                    if (!string.IsNullOrEmpty(TempField1.ToString()))
                                    {
                                        TempField1.Append(",");
                                    }
                                    TempField1.Append(Item.Key);

                                    if (!string.IsNullOrEmpty(TempField2.ToString()))
                                    {
                                        TempField2.Append(",");
                                    }
                                    TempField2.Append(Item.Key);
                                }
                                else
                                {
                                    //在数据库表中不存在的字段
                                    string DefaultValue = GetDefaultValue(Item.Value);
                                    // The default text is inserted as a literal SQL expression
                                    // into the SELECT list, so it must be valid SQL on its own.
                                    if (!string.IsNullOrEmpty(DefaultValue))
                                    {
                                        if (!string.IsNullOrEmpty(TempField1.ToString()))
                                        {
                                            TempField1.Append(",");
                                        }
                                        TempField1.Append(Item.Key);

                                        if (!string.IsNullOrEmpty(TempField2.ToString()))
                                        {
                                            TempField2.Append(",");
                                        }
                                        TempField2.Append(DefaultValue);
                                    }
                                }
                            }
                            //添加字段名
                            SqlStr.Append(TempField1.ToString());
                            SqlStr.Append(") ");
                            SqlStr.Append("SELECT ");
                            //添加字段值
                            SqlStr.Append(TempField2.ToString());
                            SqlStr.Append(" FROM ");
                            SqlStr.Append(TempTable);

                            // Temp_ is dropped only after the copy succeeds, so a failed copy
                            // leaves the old rows in the Temp_ table next to the new, empty one
                            // and returns false.
                            if (SysExecuteNonQuery(SqlStr.ToString()))
                            {
                                //删除临时表
                                Status = true;
                                SqlStr = new StringBuilder();
                                SqlStr.Append("DROP TABLE ");
                                SqlStr.Append(TempTable);
                                SysExecuteNonQuery(SqlStr.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }

            return Status;
        }

        protected override bool SetTableIndex(string TableName, List<SysTableFieldInFo> FieldParams)
        {
            // Replaces the index named after the table with one over the given fields in list
            // order; fields A and B on T give CREATE INDEX T_Index ON T(A,B);.
            bool Status = false;
            try
            {
                if (FieldParams != null)
                {
                    // Names are comma-joined with no leading comma, because a comma is added only
                    // once the builder already has text.
                    StringBuilder TempField2 = new StringBuilder();
                    foreach (SysTableFieldInFo TempField in FieldParams)
                    {
                        if (!string.IsNullOrEmpty(TempField2.ToString()))
                        {
                            TempField2.Append(",");
                        }
                        TempField2.Append(TempField.Name);
                    }
                    StringBuilder SqlStr = new StringBuilder();
                    // The DROP's result is overwritten by the CREATE below, so a table with no
                    // existing index still succeeds as long as the CREATE does.
                    SqlStr.Append("DROP INDEX " + TableName + "_Index;");
                    Status = SysExecuteNonQuery(SqlStr.ToString());

                    SqlStr = new StringBuilder();
                    SqlStr.Append("CREATE INDEX " + TableName + "_Index ON " + TableName + "(" + TempField2.ToString() + ");");
                    // Status comes from the CREATE alone; an empty field list produces ON T(),
                    // which SQLite rejects, so the call returns false.
                    Status = SysExecuteNonQuery(SqlStr.ToString());
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }

            return Status;
        }

        /// <summary>
        /// 删除表中的某个字段
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="FieldNames">字段对象</param>
        /// <returns></returns>
        internal override bool DropTableField(string TableName, List<string> FieldNames)
        {
            // FieldNames is only checked for null; the columns kept are those in
            // TableParam.Fields, rebuilt with the same rename, recreate and copy steps as
            // AlterTableField.
            bool Status = false;
            try
            {
                // As with AlterTableField, the table must be registered in AppTableParamInFos, or
                // false is returned with no change.
                if (FieldNames != null && AppTableParamInFos.ContainsKey(TableName))
                {
                    TableParamModel TableParam = AppTableParamInFos[TableName];
                    // Current columns are read before the rename, which is what lets the copy
                    // below tell old columns from new ones.
                    Dictionary<string, SysTableFieldInFo> DBTableFields = GetDbTableFileInFos(TableName);
                    string TempTable = "Temp_" + TableName;
                    //①重命名原表
                    StringBuilder SqlStr = new StringBuilder();
                    SqlStr.Append("ALTER TABLE ");
                    SqlStr.Append(TableName);
                    SqlStr.Append(" RENAME TO ");
                    SqlStr.Append(TempTable);

                    // Unlike AlterTableField, no leftover Temp_ table or existing index is dropped
                    // first, so the rename fails and false is returned when a Temp_ table of that
                    // name already exists.
                    if (SysExecuteNonQuery(SqlStr.ToString()))
                    {
                        // Recreates the table, and its index when one is defined, from the text
                        // MakeTableParam built.
                        if (SysExecuteNonQuery(TableParam.CreateTableSql))
                        {
                            SqlStr = new StringBuilder();
                            SqlStr.Append("INSERT INTO ");
                            SqlStr.Append(TableName);
                            SqlStr.Append("(");
                            StringBuilder TempField1 = new StringBuilder();
                            StringBuilder TempField2 = new StringBuilder();
                            // Same column rule as AlterTableField: existing columns copy
                            // themselves, new ones take GetDefaultValue's text or are omitted, and
                            // columns missing from Fields are not copied, which is how they are
                            // removed.
                            foreach (KeyValuePair<string, SysTableFieldInFo> Item in TableParam.Fields)
                            {
                                //在数据库表中存在的字段
                                if (DBTableFields.ContainsKey(Item.Key))
                                {
                                    if (!string.IsNullOrEmpty(TempField1.ToString()))
                                    {
                                        TempField1.Append(",");
                                    }
                                    TempField1.Append(Item.Key);

                                    if (!string.IsNullOrEmpty(TempField2.ToString()))
                                    {
                                        TempField2.Append(",");
                                    }
                                    TempField2.Append(Item.Key);
                                }
                                else
                                {
                                    //在数据库表中不存在的字段
                                    string DefaultValue = GetDefaultValue(Item.Value);
                                    if (!string.IsNullOrEmpty(DefaultValue))
                                    {
                                        if (!string.IsNullOrEmpty(TempField1.ToString()))
                                        {
                                            TempField1.Append(",");
                                        }
                                        TempField1.Append(Item.Key);

                                        if (!string.IsNullOrEmpty(TempField2.ToString()))
                                        {
                                            TempField2.Append(",");
                                        }
                                        TempField2.Append(DefaultValue);
                                    }
                                }
                            }
                            //添加字段名
                            SqlStr.Append(TempField1.ToString());
                            SqlStr.Append(") ");
                            SqlStr.Append("SELECT ");
                            //添加字段值
                            SqlStr.Append(TempField2.ToString());
                            SqlStr.Append(" FROM ");
                            SqlStr.Append(TempTable);
                            // The copy is dropped only after the INSERT succeeds; Status is set
                            // before the drop, so a failed drop still returns true.
                            if (SysExecuteNonQuery(SqlStr.ToString()))
                            {
                                Status = true;
                                SqlStr = new StringBuilder();
                                SqlStr.Append("DROP TABLE ");
                                SqlStr.Append(TempTable);
                                SysExecuteNonQuery(SqlStr.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Status;
        }

        /// <summary>
        /// 执行SqlCommand并返回布尔状态
        /// </summary>
        /// <param name="CommandText">执行语句'</param>
        /// <param name="Parameters">执行参数</param>
        /// <returns></returns>
        protected override bool SysExecuteNonQuery(string CommandText, params System.Data.Common.DbParameter[] Parameters)
        {
            // Runs directly on Conn with no lock and no Open call, so callers rely on Conn already
            // being open. Returns true whenever no exception occurs, even if zero rows change.
            bool Result = false;
            try
            {
                SQLiteCommand SqlCommand = new SQLiteCommand();
                // Every schema helper in this class goes through this method, so all of them act
                // on Conn, never on ReadConn or NonQueryConn.
                SqlCommand.Connection = Conn;
                SqlCommand.CommandText = CommandText;
                if (Parameters != null)
                {
                    SqlCommand.Parameters.AddRange(Parameters);
                }
                // Command text with several statements separated by semicolons runs all of them,
                // which AddTableField and MakeTableParam's output depend on.
                SqlCommand.ExecuteNonQuery();
                Result = true;
            }
            catch (Exception ex)
            {
                StringBuilder lr = new StringBuilder();
                // The logged text holds the failing SQL followed by Conn's connection string, for
                // tracing which file the statement ran against.
                lr.Append("SQL:" + CommandText + "Link" + Conn.ConnectionString);
                MyException.Record(ex, ExceptionType.SQL, lr.ToString());
            }
            return Result;
        }

        /// <summary>
        /// 执行SqlCommand并返回DataReader类型
        /// </summary>
        /// <param name="CommandText">执行语句'</param>
        /// <param name="Parameters">执行参数</param>
        /// <returns></returns>
        protected override DataTable SysExecuteReader(string CommandText, params System.Data.Common.DbParameter[] Parameters)
        {
            // Returns an empty DataTable rather than null on failure, so callers' null checks
            // never trigger and a failed query reads as no rows.
            DataTable ResultTable = new DataTable();
            try
            {
                // Like SysExecuteNonQuery it uses Conn with no lock; the schema readers above
                // depend on this.
                SQLiteCommand SqlCommand = new SQLiteCommand();
                SqlCommand.Connection = Conn;
                SqlCommand.CommandText = CommandText;
                if (Parameters != null)
                {
                    SqlCommand.Parameters.AddRange(Parameters);
                }
                // A data adapter opens a closed connection for the fill and closes it again
                // afterwards, and leaves an already open connection open.
                using (SQLiteDataAdapter Adapter = new SQLiteDataAdapter(SqlCommand))
                {
                    Adapter.Fill(ResultTable);
                }
            }
            catch (Exception ex)
            {
                StringBuilder lr = new StringBuilder();
                lr.Append("SQL:" + CommandText);
                MyException.Record(ex, ExceptionType.SQL, lr.ToString());
            }
            // Errors are recorded with the SQL text only, and the table returned may be empty or
            // partly filled.
            return ResultTable;
        }

        /// <summary>
        /// Does nothing unless DisposeIsClose is set. Each connection is closed under its own lock
        /// and only when that lock's status shows nothing running: Conn under LockDataBaseOperation
        /// with DataBaseOperationStatus, NonQueryConn and ReadConn under the locks GetDbLock
        /// returns.
        /// </summary>
        public override void Dispose()
        {
            // Connections are closed, not disposed, and the references are kept, so the Open
            // methods can reopen them on the next call.
            if (DisposeIsClose)
            {
                try
                {
                    LockManage.LockFlagEnter(LockDataBaseOperation);
                    if (!DataBaseOperationStatus && Conn != null)
                    {
                        // Closed, Connecting, Executing and Fetching fall through to break and
                        // leave the connection alone; Open, Open combined with Connecting and any
                        // other value close it.
                        switch (Conn.State)
                        {
                            case ConnectionState.Closed://对象的连接关闭了。
                            case ConnectionState.Connecting://对象正在连接数据库。
                            case ConnectionState.Executing://对象正在执行命令。
                            case ConnectionState.Fetching://对象会正在检索数据。
                                break;
                            case ConnectionState.Open://对象的连接打开了。
                            case ConnectionState.Open | ConnectionState.Connecting://与数据源的连接处于打开状态，并且对象正在连接数据库，此枚举值是按位的。
                            default:
                                // The status is tested again after the lock is entered; the same
                                // double test guards the other two connections below.
                                if (!DataBaseOperationStatus)
                                {
                                    Conn.Close();
                                }

                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex, ExceptionType.SQL);
                }
                finally
                {
                    LockManage.LockFlagExit(LockDataBaseOperation);
                }
                // Each connection has its own try/finally, so an error closing Conn still lets
                // NonQueryConn and ReadConn be closed and every lock be released.
                DbLockModel LockDB = GetDbLock(SQLQueryType.NonQuery);
                try
                {
                    LockManage.LockFlagEnter(LockDB);
                    if (!LockDB.Status && NonQueryConn != null)
                    {
                        switch (NonQueryConn.State)
                        {
                            case ConnectionState.Closed://对象的连接关闭了。
                            case ConnectionState.Connecting://对象正在连接数据库。
                            case ConnectionState.Executing://对象正在执行命令。
                            case ConnectionState.Fetching://对象会正在检索数据。
                                break;
                            case ConnectionState.Open://对象的连接打开了。
                            case ConnectionState.Open | ConnectionState.Connecting://与数据源的连接处于打开状态，并且对象正在连接数据库，此枚举值是按位的。
                            default:
                                if (!LockDB.Status)
                                {
                                    NonQueryConn.Close();
                                }

                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex, ExceptionType.SQL);
                }
                finally
                {
                    LockManage.LockFlagExit(LockDB);
                }

                // LockDB is reused for the SELECT lock, the one both locked ExecuteReader
                // overloads set while reading.
                LockDB = GetDbLock(SQLQueryType.SELECT);
                try
                {
                    LockManage.LockFlagEnter(LockDB);
                    if (!LockDB.Status && ReadConn != null)
                    {
                        switch (ReadConn.State)
                        {
                            case ConnectionState.Closed://对象的连接关闭了。
                            case ConnectionState.Connecting://对象正在连接数据库。
                            case ConnectionState.Executing://对象正在执行命令。
                            case ConnectionState.Fetching://对象会正在检索数据。
                                break;
                            case ConnectionState.Open://对象的连接打开了。
                            case ConnectionState.Open | ConnectionState.Connecting://与数据源的连接处于打开状态，并且对象正在连接数据库，此枚举值是按位的。
                            default:
                                if (!LockDB.Status)
                                {
                                    ReadConn.Close();
                                }

                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex, ExceptionType.SQL);
                }
                finally
                {
                    LockManage.LockFlagExit(LockDB);
                }

            }

        }

        internal override bool MakeTableParam(TableParamModel TableParam)
        {
            // Returns false when Fields is null, leaving CreateTableSql unset; any error is
            // recorded and also returns false.
            bool Status = false;
            try
            {
                string TableNameMark = string.Empty;
                StringBuilder CommandText = new StringBuilder();
                StringBuilder TableIndexSql = new StringBuilder();
                // IF NOT EXISTS makes the CREATE TABLE part a no-op for an existing table, while
                // the CREATE INDEX that may follow has no such guard.
                CommandText.Append("CREATE TABLE IF NOT EXISTS ");
                CommandText.Append(TableParam.Name);
                CommandText.Append("(");
                if (TableParam.Fields != null)
                {
                    StringBuilder TableConstraint = new StringBuilder();
                    foreach (KeyValuePair<string, SysTableFieldInFo> FieldInfo in TableParam.Fields)
                    {
                        // The model is changed as well as read: each field gets its TableName, and
                        // IDENTITY or DATETIMENOW fields have their DbType and DefaultValue
                        // replaced below.
                        FieldInfo.Value.TableName = TableParam.Name;
                        string DbType = GetDbType(FieldInfo.Value);
                        string DefaultValue = FieldInfo.Value.DefaultValue;
                        // The test upper-cases and matches anywhere, so identity(1,1) qualifies.
                        // The field becomes INTEGER with no default clause and is stored as
                        // IntegerFieldName; if it is the table's only key column, SQLite uses it
                        // as the rowid and assigns values on insert.
                        if (FieldInfo.Value.DefaultValue != null && FieldInfo.Value.DefaultValue.ToUpper().Contains("IDENTITY"))
                        {
                            DbType = "INTEGER";
                            FieldInfo.Value.DbType = DbType;
                            DefaultValue = string.Empty;
                            TableParam.IntegerFieldName = FieldInfo.Value.Name;
                        }
                        // Must equal DATETIMENOW after upper-casing. A field CreatedAt with that
                        // default becomes 'CreatedAt TIMESTAMP
                        // DEFAULT(DATETIME('NOW','LOCALTIME'))', and the stored DefaultValue is
                        // replaced by that expression.
                        if (FieldInfo.Value.DefaultValue != null && FieldInfo.Value.DefaultValue.ToUpper().Equals("DATETIMENOW"))
                        {
                            DbType = "TIMESTAMP";
                            FieldInfo.Value.DbType = DbType;
                            DefaultValue = "DATETIME('NOW','LOCALTIME')";
                            FieldInfo.Value.DefaultValue = DefaultValue;
                        }
                        // TableNameMark is empty before the first column and a comma afterwards,
                        // so columns are joined without a leading comma.
                        if (!string.IsNullOrEmpty(TableNameMark))
                        {
                            CommandText.Append(TableNameMark);
                        }
                        StringBuilder TempCmd = new StringBuilder();
                        TempCmd.Append(FieldInfo.Value.Name);
                        TempCmd.Append(" " + DbType);
                        //默认值
                        if (!string.IsNullOrEmpty(DefaultValue))
                        {
                            // Only fields that end up with a default clause are listed; IDENTITY
                            // fields are not. A second call on the same model adds the names
                            // again.
                            TableParam.DefaultValueFields.Add(FieldInfo.Value.Name);
                            TempCmd.Append(" DEFAULT(" + DefaultValue + ")");
                        }
                        //非空
                        if (!FieldInfo.Value.AllowDBNull)
                        {
                            TempCmd.Append(" NOT NULL");
                        }

                        CommandText.Append(TempCmd.ToString());

                        // Set after the first column is written, and reused below to separate the
                        // key constraint from the last column.
                        TableNameMark = ",";
                        //设置主键
                        if (FieldInfo.Value.PrimaryKey)
                        {
                            if (!string.IsNullOrEmpty(TableConstraint.ToString()))
                            {
                                TableConstraint.Append(",");
                            }
                            TableConstraint.Append(FieldInfo.Value.Name);
                            // Key columns are collected in Fields order, so fields Id and Code
                            // flagged PrimaryKey give Primary Key(Id,Code).
                            TableParam.PrimaryKeyFields.Add(FieldInfo.Value.Name);
                        }
                        // Indexed fields are gathered into one composite index rather than one
                        // index per field.
                        if(FieldInfo.Value.IsIndex)
                        {
                            if (!string.IsNullOrEmpty(TableIndexSql.ToString()))
                            {
                                TableIndexSql.Append(",");
                            }
                            TableIndexSql.Append(FieldInfo.Value.Name);
                        }
                    }
                    //构建主键参数
                    if (!string.IsNullOrEmpty(TableConstraint.ToString()))
                    {
                        // The constraint name ends with the current tick count, so identical
                        // definitions produce different CreateTableSql text on each call.
                        CommandText.Append(TableNameMark);
                        string Constraint = " Constraint PK_" + TableParam.Name + System.DateTime.Now.Ticks.ToString() + " Primary Key(" + TableConstraint + ")";
                        CommandText.Append(Constraint);
                    }
                    // The statement closes before the optional index, so CreateTableSql may hold
                    // two statements run together by one call.
                    CommandText.Append(");");
                    if (!string.IsNullOrEmpty(TableIndexSql.ToString()))
                    {
                        // For table Users with Name and Code flagged IsIndex this appends CREATE
                        // INDEX Users_Index ON Users(Name,Code);, the same name AlterTableField
                        // drops and SetTableIndex replaces.
                        CommandText.Append("CREATE INDEX " + TableParam.Name + "_Index ON " + TableParam.Name + "("+ TableIndexSql.ToString()  + ");");
                    }
                    TableParam.CreateTableSql = CommandText.ToString();
                    // DeleteQuerySQL has no IF EXISTS, so running it for a missing table fails.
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

        internal override DbParameter ToDbValue<T>(T Item, SysTableFieldInFo Field)
        {
            SQLiteParameter Result = new SQLiteParameter();
            Result.ParameterName = "@" + Field.Name;
            // The value stays null when the field has no Property or reading it throws; the error
            // is recorded and the parameter is still returned.
            Result.Value = null;
            try
            {
                // The entity's property value is read by reflection and passed as is, so a null
                // property gives a null value.
                if (Field.Property != null)
                {
                    //实体值
                    object EntityValue = Field.Property.GetValue(Item, null);
                    Result.Value = EntityValue;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Result;
        }

        /// <summary>
        /// Same naming as the entity overload; the value comes from the row's column with the
        /// field's name.
        /// </summary>
        internal override DbParameter ToDbValue(DataRow Row, SysTableFieldInFo Field)
        {
            SQLiteParameter Result = new SQLiteParameter();
            Result.ParameterName = "@" + Field.Name;
            Result.Value = null;
            try
            {
                // A null row or a row without that column leaves the value null; a NULL in the row
                // is passed on as DBNull.Value.
                if (Row != null && Row.Table.Columns.Contains(Field.Name))
                {
                    object FieldValue = Row[Field.Name];
                    Result.Value = FieldValue;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Result;
        }

        /// <summary>
        /// 执行SQL语句并将返回的数据读取器转换为指定实体的列表
        /// </summary>
        /// <typeparam name="T">指定实体类型</typeparam>
        /// <param name="Sql">执行Sql语句</param>
        /// <param name="Parameters">执行参数</param>
        /// <returns></returns>
        public override List<T> ExecuteReader<T>(string Sql, params DbParameter[] Parameters)
        {
            // Returns an empty list, never null, when DataBaseStatus is false or CheckSelectSql
            // rejects the text; after an error mid-read, the rows mapped so far are returned.
            List<T> ResultEntityList = new List<T>();
            if (DataBaseStatus)
            {
                if (CheckSelectSql(Sql))
                {
                    // Takes the SELECT lock, the same one Dispose checks before closing ReadConn.
                    DbLockModel LockDB = GetDbLock(SQLQueryType.SELECT);
                    try
                    {
                        LockManage.LockFlagEnter(LockDB);
                        // Status is true only while the query runs and is cleared in finally, so
                        // Dispose sees an active read and leaves ReadConn open.
                        LockDB.Status = true;
                        PropertyInfo[] TempProperty = GetCacheEntityPropertyInFo(typeof(T));
                        // Properties come from a cache keyed by the entity type; a null result
                        // skips the query and returns an empty list.
                        if (TempProperty != null)
                        {
                            // ReadOpen's result is not checked; if ReadConn was never created,
                            // reading its State throws and the catch records the failure.
                            ReadOpen();
                            if (ReadConn.State == ConnectionState.Open)
                            {
                                SQLiteCommand SqlCommand = new SQLiteCommand();
                                SqlCommand.CommandText = Sql;
                                SqlCommand.Connection = ReadConn;
                                SqlCommand.CommandTimeout = CommandTimeout;
                                //赋值参数
                                if (Parameters != null)
                                {
                                    // Caller parameters are converted to SQLiteParameter instances
                                    // before they are added.
                                    SqlCommand.Parameters.AddRange(ToDbParam(Parameters));
                                }
                                using (SQLiteDataReader RecordSet = SqlCommand.ExecuteReader())
                                {
                                    // A new T is created per row, so T needs a public
                                    // parameterless constructor, which the new T() call requires.
                                    while (RecordSet.Read())
                                    {
                                        T TempEntity = new T();
                                        string GetFieldValue = string.Empty;
                                        foreach (PropertyInfo item in TempProperty)
                                        {
                                            // Properties are matched to result columns by property
                                            // name, so a SELECT must alias columns to the property
                                            // names it wants filled.
                                            int Ord = RecordSet.GetOrdinal(item.Name);
                                            if (Ord >= 0)
                                            {
                                                // Values go to SetEntityValue as text, so a NULL
                                                // column arrives as an empty string and conversion
                                                // to the property type is left to SetEntityValue.
                                                GetFieldValue = RecordSet[item.Name].ToString();
                                                this.SetEntityValue<T>(TempEntity, item, GetFieldValue);
                                            }
                                        }
                                        ResultEntityList.Add(TempEntity);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The logged message carries the database path and the SQL so the failing
                        // query can be traced.
                        string Msg = "\r\nSR:Exception";
                        Msg += "\r\nDB:" + DataBasePath;
                        Msg += "\r\nSQL:" + Sql;
                        MyException.Record(ex, ExceptionType.SQL, Msg.ToString());
                    }
                    finally
                    {
                        // Released on every path, including errors, so a failed read never leaves
                        // the SELECT lock held.
                        LockDB.Status = false;
                        LockManage.LockFlagExit(LockDB);
                    }
                }
            }
            return ResultEntityList;
        }

        /// <summary>
        /// 异步执行SQL语句并将返回的数据读取器转换为指定实体的列表
        /// </summary>
        /// <typeparam name="T">指定实体类型</typeparam>
        /// <param name="Sql">执行Sql语句</param>
        /// <param name="Parameters">执行参数</param>
        /// <returns></returns>
        public override List<T> AsyncExecuteReader<T>(string Sql, params DbParameter[] Parameters)
        {
            // Runs on the calling thread with its own short-lived connection and no lock; an empty
            // list is returned on the same conditions as ExecuteReader<T>.
            List<T> ResultEntityList = new List<T>();
            if (DataBaseStatus)
            {
                if (CheckSelectSql(Sql))
                {
                    // Set while the query runs so that Dispose, which checks it, leaves Conn open;
                    // it is cleared after the try/catch once the method finishes its work.
                    DataBaseOperationStatus = true;
                    try
                    {
                        PropertyInfo[] TempProperty = GetCacheEntityPropertyInFo(typeof(T));
                        if (TempProperty != null)
                        {
                            // The using block closes and disposes the connection after each call,
                            // so nothing is shared with ReadConn.
                            using (SQLiteConnection TempConn = new SQLiteConnection(MakeDBConnectionString()))
                            {
                            TempConn.Open();
                            if (TempConn.State == ConnectionState.Open)
                            {
                                SQLiteCommand SqlCommand = new SQLiteCommand();
                                SqlCommand.CommandText = Sql;
                                SqlCommand.Connection = TempConn;
                                SqlCommand.CommandTimeout = CommandTimeout;
                                //赋值参数
                                if (Parameters != null)
                                {
                                    // Parameters are converted exactly as in ExecuteReader<T>, and
                                    // the rows are mapped the same way by property name.
                                    SqlCommand.Parameters.AddRange(ToDbParam(Parameters));
                                }
                                using (SQLiteDataReader RecordSet = SqlCommand.ExecuteReader())
                                {
                                    while (RecordSet.Read())
                                    {
                                        T TempEntity = new T();
                                        string GetFieldValue = string.Empty;
                                        foreach (PropertyInfo item in TempProperty)
                                        {
                                            int Ord = RecordSet.GetOrdinal(item.Name);
                                            if (Ord >= 0)
                                            {
                                                GetFieldValue = RecordSet[item.Name].ToString();
                                                this.SetEntityValue<T>(TempEntity, item, GetFieldValue);
                                            }
                                        }
                                        ResultEntityList.Add(TempEntity);
                                    }
                                }
                            }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string Msg = "\r\nSR:Exception";
                        Msg += "\r\nDB:" + DataBasePath;
                        Msg += "\r\nSQL:" + Sql;
                        MyException.Record(ex, ExceptionType.SQL, Msg.ToString());
                    }
                    // Cleared whether the read succeeded or was caught, since the catch handles
                    // every exception from the try.
                    DataBaseOperationStatus = false;
                }
            }
            return ResultEntityList;
        }

        /// <summary>
        /// 执行SQL语句并将返回的数据读取器转换为指定表
        /// </summary>
        /// <param name="Sql">执行Sql语句</param>
        /// <param name="TableName">命名指定表</param>
        /// <param name="Parameters">执行参数</param>
        /// <returns></returns>
        public override DataTable ExecuteReader(string Sql, string TableName, params DbParameter[] Parameters)
        {
            // A null TableName names the result NewTable; the table is returned empty when
            // DataBaseStatus is false or CheckSelectSql rejects the SQL.
            DataTable ResultTable = new DataTable((TableName == null ? "NewTable" : TableName));
            if (DataBaseStatus)
            {
                if (CheckSelectSql(Sql))
                {
                    // Holds the SELECT lock and sets its Status while filling, as ExecuteReader<T>
                    // does, so Dispose leaves ReadConn open meanwhile.
                    DbLockModel LockDB = GetDbLock(SQLQueryType.SELECT);
                    try
                    {
                        LockManage.LockFlagEnter(LockDB);
                        LockDB.Status = true;
                        ReadOpen();
                        if (ReadConn.State == ConnectionState.Open)
                        {
                            SQLiteCommand SqlCommand = new SQLiteCommand();
                            SqlCommand.CommandText = Sql;
                            SqlCommand.Connection = ReadConn;
                            SqlCommand.CommandTimeout = CommandTimeout;
                            //赋值参数
                            if (Parameters != null)
                            {
                                SqlCommand.Parameters.AddRange(ToDbParam(Parameters));
                            }
                            using (SQLiteDataAdapter Adapter = new SQLiteDataAdapter(SqlCommand))
                            {
                                Adapter.Fill(ResultTable);
                            }
                        }
                    }
                    catch (SQLiteException ex)
                    {
                        string Msg = "\r\nSR:SQLiteException";
                        Msg += "\r\nDB:" + DataBasePath;
                        Msg += "\r\nSQL:" + Sql;
                        // SQLExceptionHandle records only unexpected errors; for closed-connection
                        // messages it calls Open, which reopens Conn rather than ReadConn.
                        SQLExceptionHandle(ex, Msg);
                    }
                    catch (Exception ex)
                    {
                        string Msg = "\r\nSR:Exception";
                        Msg += "\r\nDB:" + DataBasePath;
                        Msg += "\r\nSQL:" + Sql;
                        MyException.Record(ex, ExceptionType.SQL, Msg.ToString());
                    }
                    finally
                    {
                        LockDB.Status = false;
                        LockManage.LockFlagExit(LockDB);
                    }
                }
            }
            return ResultTable;
        }

        /// <summary>
        /// 从从库查询DataTable
        /// </summary>
        /// <param name="Sql"></param>
        /// <param name="TableName"></param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        public override DataTable SlaveExecuteReader(string Sql, string TableName, params DbParameter[] Parameters)
        {
            // Same result rules as ExecuteReader, but the query runs on a new connection for this
            // call only, with no lock and no DataBaseOperationStatus flag.
            DataTable ResultTable = new DataTable((TableName == null ? "NewTable" : TableName));
            if (DataBaseStatus)
            {
                if (CheckSelectSql(Sql))
                {
                    try
                    {
                        // The connection is built from MakeDBConnectionString each time and
                        // disposed when the block ends, so ReadConn's state is never touched.
                        using (SQLiteConnection TempConn = new SQLiteConnection(MakeDBConnectionString()))
                        {
                        TempConn.Open();
                        if (TempConn.State == ConnectionState.Open)
                        {
                            SQLiteCommand SqlCommand = new SQLiteCommand();
                            SqlCommand.CommandText = Sql;
                            SqlCommand.Connection = TempConn;
                            SqlCommand.CommandTimeout = CommandTimeout;
                            //赋值参数
                            if (Parameters != null)
                            {
                                SqlCommand.Parameters.AddRange(ToDbParam(Parameters));
                            }
                            using (SQLiteDataAdapter Adapter = new SQLiteDataAdapter(SqlCommand))
                            {
                                Adapter.Fill(ResultTable);
                            }
                        }
                        }
                    }
                    catch (SQLiteException ex)
                    {
                        string Msg = "\r\nSR:SQLiteException";
                        Msg += "\r\nDB:" + DataBasePath;
                        Msg += "\r\nSQL:" + Sql;
                        SQLExceptionHandle(ex, Msg);
                    }
                    catch (Exception ex)
                    {
                        string Msg = "\r\nSR:Exception";
                        Msg += "\r\nDB:" + DataBasePath;
                        Msg += "\r\nSQL:" + Sql;
                        MyException.Record(ex, ExceptionType.SQL, Msg.ToString());
                    }
                }
            }
            return ResultTable;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="Sql">执行Sql语句</param>
        /// <param name="Parameters">执行参数</param>
        /// <returns></returns>
        public override int ExecuteNonQuery(string Sql, params DbParameter[] Parameters)
        {
            // Returns the affected row count, or the scalar result when the SQL contains
            // IntegerQuerySQL. An empty Sql, a false DataBaseStatus or an error that is not a
            // SQLiteException gives 0, and -1 comes only from a SQLite error SQLExceptionHandle
            // does not treat as expected.
            int Result = 0;
            if (!string.IsNullOrEmpty(Sql) && DataBaseStatus)
            {
                // Takes the NonQuery lock, shared with the batch overload and with Dispose's close
                // of NonQueryConn.
                DbLockModel LockDB = GetDbLock(SQLQueryType.NonQuery);
                try
                {
                    LockManage.LockFlagEnter(LockDB);
                    // Status marks the write as active until finally clears it, which is what
                    // keeps Dispose from closing NonQueryConn mid-statement.
                    LockDB.Status = true;
                    NonQueryOpen();
                    if (NonQueryConn.State == ConnectionState.Open)
                    {
                        SQLiteCommand SqlCommand = new SQLiteCommand(NonQueryConn);
                        SqlCommand.CommandText = Sql;
                        //赋值参数
                        if (Parameters != null)
                        {
                            SqlCommand.Parameters.AddRange(ToDbParam(Parameters));
                        }
                        // For 'INSERT INTO T(A) VALUES(1);SELECT LAST_INSERT_ROWID();' the scalar
                        // is the id of the inserted row, such as 42, rather than a change count.
                        if (Sql.ToUpper().IndexOf(IntegerQuerySQL) != -1)
                        {
                            // Convert.ToInt32 narrows the 64-bit rowid; an id above Int32.MaxValue
                            // throws OverflowException, which the general catch records, so the
                            // call returns 0.
                            Result = System.Convert.ToInt32(SqlCommand.ExecuteScalar());
                        }
                        else
                        {
                            // Returns SQLite's count of rows changed, so an UPDATE that matches
                            // nothing returns 0.
                            Result = SqlCommand.ExecuteNonQuery();
                        }
                    }
                }
                catch (SQLiteException ex)
                {
                    string Msg = "\r\nSR:SQLiteException";
                    Msg += "\r\nDB:" + DataBasePath;
                    Msg += "\r\nSQL:" + Sql;
                    // Expected errors such as duplicate keys or locks keep the result at 0 without
                    // recording; unexpected ones are recorded and return -1.
                    if (!SQLExceptionHandle(ex, Msg))
                    {
                        Result = -1;
                    }
                }
                catch (Exception ex)
                {
                    // Errors other than SQLiteException are recorded and leave the result at 0.
                    string Msg = "\r\nSR:Exception";
                    Msg += "\r\nDB:" + DataBasePath;
                    Msg += "\r\nSQL:" + Sql;
                    MyException.Record(ex, ExceptionType.SQL, Msg);
                }
                finally
                {
                    LockDB.Status = false;
                    LockManage.LockFlagExit(LockDB);
                }
            }
            return Result;
        }

        /// <summary>
        /// 执行SQL语句组
        /// </summary><param name="SqlList">执行SQL语句对象</param>
        /// <param name="TableName">表名,是否需要保存到表</param>
        /// <returns></returns>
        public override int ExecuteNonQuery(List<SQLExecuteNonQueryModel> SqlList, string TableName)
        {
            // Runs the list in one transaction on NonQueryConn and returns the total rows changed,
            // or -1 once an item fails in a way that stops the loop. Items that hit a lock, or the
            // whole list when the connection or transaction fails, are passed with TableName to
            // AddQuerySQLList after the lock is released.
            int Result = 0;
            string CurrentSql = string.Empty;
            List<SQLExecuteNonQueryModel> ErrorList = new List<SQLExecuteNonQueryModel>();
            if (DataBaseStatus)
            {
                // Uses the same NonQuery lock as the single-statement overload, so the two never
                // interleave on NonQueryConn.
                DbLockModel LockDB = GetDbLock(SQLQueryType.NonQuery);
                try
                {
                    LockManage.LockFlagEnter(LockDB);
                    // A null or empty list leaves Result at 0 and queues nothing, though the lock
                    // is still taken and released.
                    if (SqlList != null && SqlList.Count > 0)
                    {
                        // Status stays true until finally, so Dispose does not close NonQueryConn
                        // during the transaction.
                        LockDB.Status = true;
                        NonQueryOpen();
                        // If NonQueryConn is not open after NonQueryOpen, the whole list is queued
                        // whatever the cause.
                        if (NonQueryConn.State == ConnectionState.Open)
                        {
                            // The using block disposes the transaction, and disposing one that has
                            // neither committed nor rolled back undoes its changes.
                            using (SQLiteTransaction trans = NonQueryConn.BeginTransaction())
                            {
                                try
                                {

                                    foreach (SQLExecuteNonQueryModel SQLItem in SqlList)
                                    {
                                        try
                                        {
                                            SQLiteCommand SqlCommand = new SQLiteCommand(NonQueryConn);
                                            // Each command joins the transaction explicitly, so
                                            // its changes commit or roll back with the rest.
                                            SqlCommand.Transaction = trans;
                                            SqlCommand.CommandText = SQLItem.CommandText;
                                            CurrentSql = SQLItem.CommandText;
                                            if (SQLItem.Parameters != null)
                                            {
                                                SqlCommand.Parameters.AddRange(ToDbParam(SQLItem.Parameters));
                                            }
                                            // Counts add up across items, so three inserts of one
                                            // row each give 3; after a stopping failure Result is
                                            // set to -1 rather than reduced.
                                            Result += SqlCommand.ExecuteNonQuery();
                                        }
                                        catch (SQLiteException ex)
                                        {
                                            string Msg = "\r\nSR:SqlQueryItemSQLiteException";
                                            Msg += "\r\nDB:" + DataBasePath;
                                            Msg += "\r\nSQL:" + CurrentSql;
                                            // An expected SQLite error lets the loop continue with
                                            // the next item. An unexpected one sets -1 and stops,
                                            // but the rows written so far in this transaction are
                                            // still committed below.
                                            if (!SQLExceptionHandle(ex, Msg))
                                            {
                                                Result = -1;
                                                break;
                                            }
                                            else
                                            {
                                                // Only an item that failed on a lock is queued for
                                                // another attempt; duplicate-key failures are
                                                // skipped without queuing, and the list never holds
                                                // the same item twice.
                                                if (ex.Message.Trim().ToLower().Contains("is locked") && !ErrorList.Contains(SQLItem))
                                                {
                                                    //如果执行失败且不存在映射错误列表
                                                    ErrorList.Add(SQLItem);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Any non-SQLite error ends the loop with -1; a lock
                                            // message queues the item, and other messages are
                                            // recorded.
                                            Result = -1;
                                            string Msg = "\r\nSR:SqlQueryItemException";
                                            Msg += "\r\nDB:" + DataBasePath;
                                            Msg += "\r\nSQL:" + CurrentSql;
                                            if (ex.Message.Trim().ToLower().Contains("is locked"))
                                            {
                                                //如果执行失败且不存在映射错误列表
                                                if (!ErrorList.Contains(SQLItem))
                                                {
                                                    ErrorList.Add(SQLItem);
                                                }
                                            }
                                            else
                                            {
                                                MyException.Record(ex, ExceptionType.SQL, Msg);
                                            }
                                            // Leaves the loop; items after this one are neither
                                            // run nor queued.
                                            break;
                                        }
                                    }
                                    // Commit runs after the loop whether it completed or broke
                                    // out, so earlier items persist even when Result is -1.
                                    trans.Commit();
                                }
                                catch (Exception ex)
                                {
                                    string Msg = "\r\nSR:TransactionException";
                                    Msg += "\r\nDB:" + DataBasePath;
                                    Msg += "\r\nSQL:" + CurrentSql;
                                    // Rollback undoes every item in the transaction; Result keeps
                                    // whatever value it had reached.
                                    trans.Rollback();
                                    // On a lock during commit, the whole list replaces ErrorList
                                    // so every item is queued, including ones that had succeeded
                                    // before the rollback.
                                    if (ex.Message.Trim().ToLower().Contains("is locked"))
                                    {
                                        //如果执行失败且不存在映射错误列表
                                        ErrorList = SqlList;
                                    }
                                    else
                                    {
                                        MyException.Record(ex, ExceptionType.SQL, Msg);
                                    }
                                }
                            }
                        }
                        else
                        {
                            //如果执行失败且不存在映射错误列表
                            ErrorList = SqlList;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The outer catch covers lock entry and opening the connection; a lock message
                    // queues the whole list, anything else is recorded.
                    string Msg = "\r\nSR:ExecuteNonQuerySqlList";
                    Msg += "\r\nDB:" + DataBasePath;
                    Msg += "\r\nSQL:" + CurrentSql;
                    // The count logged is QuerySQLList's, not SqlList's.
                    Msg += "\r\nCount:" + QuerySQLList.Count.ToString();
                    if (ex.Message.Trim().ToLower().Contains("is locked"))
                    {
                        //如果执行失败且不存在映射错误列表
                        ErrorList = SqlList;
                    }
                    else
                    {
                        MyException.Record(ex, ExceptionType.SQL, Msg);
                    }
                }
                finally
                {
                    LockDB.Status = false;
                    LockManage.LockFlagExit(LockDB);
                }
                // Queuing happens after finally, so AddQuerySQLList runs once the NonQuery lock
                // has been released.
                if (ErrorList != null && ErrorList.Count > 0)
                {
                    // Failed items are handed over together with TableName, once per call.
                    AddQuerySQLList(TableName, ErrorList);
                }
            }

            return Result;
        }

        /// <summary>
        /// SQL执行异常错误的根据错误信息进行处理
        /// </summary>
        /// <param name="ex">错误信息</param>
        /// <param name="Msg">错误信息</param>
        protected override bool SQLExceptionHandle(DbException ex, string Msg)
        {
            // Returns true for messages it treats as expected: duplicate keys, a closed or
            // unopened connection, and locks; only the rest are recorded. For example 'database is
            // locked' returns true with no record, while 'no such table' is recorded and returns
            // false.
            bool ResultValue = false;
            // Every test runs on the trimmed, lower-cased message, so matching ignores case but
            // depends on SQLite's English wording.
            if (ex.Message.Trim().ToLower().Contains("constraint failed unique"))
            {
                //如果插入重复数据
                ResultValue = true;
            }
            if (ex.Message.Trim().ToLower().Contains("not unique"))
            {
                ResultValue = true;
            }
            // Whichever connection raised the error, Open reopens Conn only; the failed statement
            // itself is not retried.
            if (ex.Message.Trim().ToLower().Contains("database is not open"))
            {
                ResultValue = true;
                Open();
            }
            if (ex.Message.Trim().ToLower().Contains("connection was closed"))
            {
                ResultValue = true;
                Open();
            }
            // Lock errors return true here, which is what lets the batch overload queue locked
            // items instead of stopping.
            if (ex.Message.Trim().ToLower().Contains("is locked"))
            {
                ResultValue = true;
            }
            // Recording happens only when no test above matched, so expected errors leave no log
            // entry.
            if (!ResultValue)
            {
                MyException.Record(ex, ExceptionType.SQL, Msg);
            }
            return ResultValue;
        }

        /// <summary>
        /// 构建SQLite使用的参数格式参数
        /// </summary>
        /// <param name="DbParamList"></param>
        /// <returns></returns>
        protected override DbParameter[] ToDbParam(DbParameter[] DbParamList)
        {
            // Returns an array of SQLiteParameter. A null input array throws inside the try, is
            // recorded, and yields an empty array; callers test for null before calling.
            List<SQLiteParameter> DbParamListResult = new List<SQLiteParameter>();
            try
            {
                SQLiteParameter TmepLite = new SQLiteParameter();
                foreach (DbParameter item in DbParamList)
                {
                    // A SQLiteParameter is added as the same instance, not copied, so it must not
                    // already belong to another command's parameter collection.
                    if (item is SQLiteParameter)
                    {
                        DbParamListResult.Add(item as SQLiteParameter);
                    }
                    else
                    {
                        // Other providers' parameters are rebuilt from name, value and DbType, so
                        // a SqlParameter @Id with value 5 becomes a SQLiteParameter @Id with value
                        // 5; other settings such as Size or Direction are not carried over.
                        TmepLite = new SQLiteParameter(item.ParameterName, item.Value);
                        TmepLite.DbType = item.DbType;
                        DbParamListResult.Add(TmepLite);
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            // After an error partway through, the parameters converted before it are returned.
            return DbParamListResult.ToArray();
        }
    }
}
