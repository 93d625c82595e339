/*
 * Implements the SQL Server form of IDataBase: it provisions the database on a server, reads and
 * changes table schemas, builds CREATE TABLE and paging SQL, and runs queries and commands.
 * CreateDataBase must run first, because it is the only method here that assigns the shared Conn;
 * it goes through master, attaches or creates the files when the name is absent from sysdatabases,
 * and sets DataBaseStatus after a test open. Most public calls then need DataBaseStatus, hold a
 * lock from GetDbLock around the shared Conn, reopen it through Open, and pass SqlException to
 * SQLExceptionHandle, which decides whether a failure counts as an error. AsyncExecuteReader and
 * SlaveExecuteReader open a private connection per call and take no lock. Parameters of any
 * DbParameter type go through ToDbParam before use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Text;
using System.IO;
using System.Reflection;

namespace WeldeRio.Utility.DataBase
{
    /// <summary>
    /// SQL Server provider: one long-lived connection for locked work, plus short-lived connections
    /// for the lock-free readers.
    /// </summary>
    public class SQLServerDataBase : IDataBase
    {
        /// <summary>
        /// Shared connection used by Open, the Sys* helpers and the locked readers and writers. It
        /// stays null until CreateDataBase succeeds, so every method that touches it before then
        /// throws inside its own try and only logs.
        /// </summary>
        private SqlConnection Conn { get; set; }

        public string DataSource { get; set; }

        #region 构造
        /// <summary>
        /// Sets the provider defaults that later methods depend on; the base constructor runs
        /// first, so these assignments replace any base values.
        /// </summary>
        public SQLServerDataBase()
            : base()
        {
            // ExecuteNonQuery searches the upper-cased SQL for this exact text, and a match makes
            // it return a scalar identity instead of a row count.
            this.IntegerQuerySQL = "SELECT @@IDENTITY";
            //----
            this.DataBaseType = DataBaseTypeOption.SQLServer;
            // Initial size in MB that CreateDataBase writes for both the data file and the log
            // file.
            this.DataBaseSize = 5;
            // Template with #...# tokens that MakeDBConnectionString turns into a connection
            // string; the error logs below record this template rather than the filled-in string.
            this.DataBaseConnectionFormat = "Data Source=#DataBasePath#;Initial Catalog=#DataBaseName#;User ID=#UserID#;Password=#Password#";
        }
        #endregion

        #region 配置数据库
        /// <summary>
        /// 初始化数据库状态与检查连接
        /// </summary>
        /// <returns>成功或失败</returns>
        protected override Boolean Open()
        {
            // Returns true whether the connection was already open or has just been opened; any
            // failure, including a null Conn before CreateDataBase, is recorded and gives false.
            Boolean Status = false;
            try
            {
                // Only a Closed connection is opened; calling Open on an Open connection would
                // throw, so that state simply counts as success.
                if (this.Conn.State != ConnectionState.Open)
                {
                    this.Conn.Open();
                    Status = true;
                }
                else
                {
                    Status = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so callers must check the return value or
                // Conn.State.
                MyException.Record(ex, ExceptionType.SQL);
            }
            return Status;
        }
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="NewPassword">新密码</param>
        /// <returns>成功/失败</returns>
        public override Boolean ChangePassword(String NewPassword)
        {
            // Holds LockDataBaseOperation for the whole call; the finally block releases it even
            // when Open or command setup throws.
            Boolean Status = false;
            try
            {
                LockManage.LockFlagEnter(this.LockDataBaseOperation);
                //----
                if (this.Open())
                {
                    SqlCommand command = new SqlCommand();
                    command.Connection = this.Conn;
                    // sp_password takes the old password, the new one and the login name in that
                    // order, which is why the three parameters are bound in this sequence.
                    command.CommandText = "exec sp_password @OldPassword,@NewPassword,@LoginName";
                    // A null Password, NewPassword or UserID is bound as DBNull.Value rather than
                    // left unset, because AddWithValue with a null value produces a parameter
                    // without a value.
                    command.Parameters.AddWithValue("@OldPassword", (object)Password ?? DBNull.Value);
                    command.Parameters.AddWithValue("@NewPassword", (object)NewPassword ?? DBNull.Value);
                    command.Parameters.AddWithValue("@LoginName", (object)UserID ?? DBNull.Value);
                    //----
                    this.Password = NewPassword;
                    Status = true;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex, ExceptionType.SQL);
            }
            finally
            {
                LockManage.LockFlagExit(this.LockDataBaseOperation);
            }
            return Status;
        }
        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <returns>成功或失败</returns>
        protected override Boolean CreateDataBase()
        {
            // Status is cleared first, so any early exit or exception below ends with a false
            // return.
            this.DataBaseStatus = false;//重置数据库状态
            StringBuilder sqlsb = new StringBuilder();
            try
            {
                // Provisioning happens only while no shared connection exists; once Conn has been
                // assigned, this block is skipped entirely.
                if (this.Conn == null)
                {
                    //检查数据库文件路径
                    if (string.IsNullOrEmpty(this.DataBaseFolderPath))
                    {
                        // Blank settings are filled in one by one, so explicitly configured values
                        // always win over these fallbacks.
                        this.DataBaseFolderPath = UtilityGlobal.Path.AppRootDirectory;
                    }
                    //检查数据库服务路径
                    if (string.IsNullOrEmpty(this.DataBasePath))
                    {
                        // The "." value for DataBasePath is used when no server location was
                        // configured.
                        this.DataBasePath = ".";
                    }
                    //检查数据库名称
                    if (string.IsNullOrEmpty(this.DataBaseName))
                    {
                        this.DataBaseName = "master";
                    }
                    //检查用户名和密码
                    if (string.IsNullOrEmpty(this.UserID))
                    {
                        this.UserID = "sa";
                    }
                    // Blank credentials get fixed fallback values, so the master connection below
                    // always has a login to try.
                    if (string.IsNullOrEmpty(this.Password))
                    {
                        this.Password = "sa";
                    }
                    //创建服务链接
                    String DataBaseName = this.DataBaseName;
                    // DataBaseName is temporarily set to master so that the generated connection
                    // string targets the server's master database, which can list, attach and
                    // create other databases.
                    this.DataBaseName = "master";
                    SqlConnection serverconn = new SqlConnection(this.MakeDBConnectionString());
                    serverconn.Open();
                    if (serverconn.State == ConnectionState.Open)
                    {
                        // The real name is restored only when the server connection opened; if
                        // Open throws, the catch runs while DataBaseName still reads master.
                        this.DataBaseName = DataBaseName;
                        SqlCommand command = new SqlCommand();
                        command.Connection = serverconn;
                        StringBuilder sb = new StringBuilder();
                        // sysdatabases has one row per database on the server; zero rows means the
                        // target database must be attached or created.
                        sb.Append("SELECT * FROM sysdatabases WHERE Name=@DataBaseName");

                        command.CommandText = sb.ToString();
                        // The name is passed as a parameter, and a null name becomes an empty
                        // string so the query still runs and simply finds no row.
                        command.Parameters.AddWithValue("@DataBaseName", this.DataBaseName ?? String.Empty);
                        DataTable table = new DataTable();
                        using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                        {
                            adapter.Fill(table);//填充数据
                        }
                        // The parameter is removed because the same command object is reused for
                        // the attach or create statement, which takes none.
                        command.Parameters.Clear();

                        if (table.Rows.Count == 0)//数据库
                        {
                            sb = new StringBuilder();
                            //检查文件是途存在，如果存在则附加，不存则创建
                            if (File.Exists(this.DataBaseFolderPath + this.DataBaseName + ".mdf"))
                            {
                                sb = new StringBuilder();
                                // An existing .mdf is attached together with its "_Log.ldf"
                                // companion, which keeps the data on disk instead of creating an
                                // empty database over it.
                                sb.Append("EXEC SP_ATTACH_DB ");
                                sb.Append("@DBName=N'" + this.DataBaseName + "',");
                                sb.Append("@FileName1='" + this.DataBaseFolderPath + this.DataBaseName + ".mdf',");
                                sb.Append("@FileName2='" + this.DataBaseFolderPath + this.DataBaseName + "_Log.ldf'");
                                //---
                                command.CommandText = sb.ToString();
                                command.ExecuteNonQuery();
                            }
                            else
                            {
                                // Marks that this run created the database from nothing, as
                                // opposed to attaching existing files or finding the database
                                // already on the server.
                                IsNewDataBase = true;

                                // The folder must exist before CREATE DATABASE runs, because the
                                // server writes both files into it.
                                FileHelper.CreateFolder(this.DataBaseFolderPath);//创始数据文件文件夹

                                sb = new StringBuilder();
                                // Both the data file and the log file start at DataBaseSize MB,
                                // are capped at DataBaseMaxSize MB, and grow 1 MB at a time; with
                                // the default 5, each file starts at 5 MB.
                                sb.Append("CREATE DATABASE " + this.DataBaseName + " ON (");
                                sb.Append("Name='" + this.DataBaseName + "',");//数据文件逻辑名称
                                sb.Append("FileName='" + this.DataBaseFolderPath + this.DataBaseName + ".mdf',");//物理文件位置
                                sb.Append("Size=" + this.DataBaseSize.ToString() + "mb,");//数据库初始大小
                                sb.Append("MaxSize=" + this.DataBaseMaxSize.ToString() + "mb,");//数据库最大大小
                                sb.Append("Filegrowth=1mb");//数据库文件增长大小
                                sb.Append(")");
                                sb.Append(" LOG ON (");
                                sb.Append("Name='" + this.DataBaseName + "_Log',");//日志文件逻辑名称
                                sb.Append("FileName='" + this.DataBaseFolderPath + this.DataBaseName + "_Log.ldf',");//物理文件位置
                                sb.Append("Size=" + this.DataBaseSize.ToString() + "mb,");
                                sb.Append("MaxSize=" + this.DataBaseMaxSize.ToString() + "mb,");
                                sb.Append("Filegrowth=1mb");
                                sb.Append(")");

                                command.CommandText = sb.ToString();
                                command.ExecuteNonQuery();
                            }
                        }
                        // The master connection is closed before the target database is opened,
                        // leaving only Conn in use from here on.
                        serverconn.Close();

                        //链接数据库并设置连接池
                        String connectionString = this.MakeDBConnectionString();
                        this.Conn = new SqlConnection(connectionString);

                        // The test open only proves the database is reachable; the connection is
                        // closed again, and later calls reopen it through Open.
                        this.Conn.Open();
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
                // Any failure in provisioning is stored in DataBaseMessage and logged with
                // ExceptionType.SQL; DataBaseStatus stays false from the reset at the top.
                this.DataBaseMessage = ex.ToString();
                StringBuilder sb = new StringBuilder();
                sb.Append("Error:" + ex.ToString());
                sb.Append("SQLCommand:" + sqlsb.ToString());
                MyException.Record(ex, ExceptionType.SQL, sb.ToString());
            }
            return this.DataBaseStatus;
        }
        /// <summary>
        /// 删除数据库
        /// </summary>
        /// <returns>成功或失败</returns>
        public override Boolean DeleteDataBase()
        {
            // Status is never changed below, so this method returns false on every path.
            Boolean Status = false;
            StringBuilder sqlsb = new StringBuilder();
            try
            {
                // Like CreateDataBase, this only acts while the shared connection has not been
                // created.
                if (this.Conn == null)
                {
                    //创建服务链接
                    String DataBaseName = this.DataBaseName;
                    // The real name is swapped back as soon as the master connection string is
                    // built, so DataBaseName keeps the target name even if the open below throws.
                    this.DataBaseName = "master";
                    String serverConnectionString = this.MakeDBConnectionString();
                    this.DataBaseName = DataBaseName;
                    SqlConnection serverconn = new SqlConnection(serverConnectionString);
                    serverconn.Open();
                    if (serverconn.State == ConnectionState.Open)
                    {
                        SqlCommand command = new SqlCommand();
                        command.Connection = serverconn;
                        StringBuilder sb = new StringBuilder();
                        sb.Append("SELECT * FROM sysdatabases WHERE Name=@DataBaseName");

                        command.CommandText = sb.ToString();
                        // The same sysdatabases existence lookup as in CreateDataBase, with a null
                        // name bound as an empty string.
                        command.Parameters.AddWithValue("@DataBaseName", this.DataBaseName ?? String.Empty);
                        DataTable table = new DataTable();
                        using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                        {
                            adapter.Fill(table);//填充数据
                        }
                        command.Parameters.Clear();

                        if (table.Rows.Count == 0)//数据库
                        {
                            sb = new StringBuilder();
                            if (File.Exists(this.DataBaseFolderPath + this.DataBaseName + ".mdf"))
                            {
                                sb = new StringBuilder();
                                sb.Append("DROP DATABASE " + this.DataBaseName);
                                //---
                                command.CommandText = sb.ToString();
                                command.ExecuteNonQuery();
                            }
                        }
                        serverconn.Close();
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
                StringBuilder sb = new StringBuilder();
                sb.Append("Error:" + ex.ToString());
                sb.Append("SQLCommand:" + sqlsb.ToString());
                MyException.Record(ex, ExceptionType.SQL, sb.ToString());
            }
            return Status;
        }
        /// <summary>
        /// 加载数据库中的对象信息(这里指加载表信息)
        /// </summary>
        protected override void LoadDbObjectInFo()
        {
            try
            {
                // The table list is replaced by a new empty list on every call, so callers see an
                // empty list rather than stale entries when the query fails.
                DbObjectInFos = new List<DbObjectModel>();
                StringBuilder sb = new StringBuilder();

                // The return value of Open is ignored; the state check on the next line decides
                // instead, and a null Conn lands in the catch.
                this.Open();
                if (this.Conn.State == ConnectionState.Open)
                {
                    sb = new StringBuilder();
                    sb.Append("SELECT ");
                    sb.Append("name");
                    sb.Append(" FROM sys.tables");

                    // sys.tables lists user tables of the current database only, so system tables
                    // are not picked up.
                    DataTable table = this.SysExecuteReader(sb.ToString());
                    if (table != null && table.Rows.Count > 0)
                    {
                        foreach (DataRow dr in table.Rows)
                        {
                            // Rows with an empty name are skipped; each remaining row becomes a
                            // DbObjectModel of type Table.
                            if (!String.IsNullOrEmpty(dr["name"].ToString()))
                            {
                                DbObjectModel model = new DbObjectModel();
                                model.Name = dr["name"].ToString();
                                model.ObjectType = DbObjectTypeOption.Table;

                                this.DbObjectInFos.Add(model);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return;
        }
        /// <summary>
        /// 获取表中的字段信息
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <returns></returns>
        internal override Dictionary<String, SysTableFieldInFo> GetDbTableFileInFos(String TableName)
        {
            // Always returns a dictionary keyed by column name; on failure or an unknown table it
            // is empty rather than null.
            Dictionary<String, SysTableFieldInFo> Fields = new Dictionary<string, SysTableFieldInFo>();
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT ");
                // Reads the legacy catalog views syscolumns, systypes and syscomments, aliasing
                // their columns to the names the row loop below reads.
                sb.Append("A.ColOrder AS CID,");
                sb.Append("A.Name AS Name,");
                // The alias NotNull carries syscolumns.IsNullable, so a value of 1 means the
                // column accepts NULL.
                sb.Append("A.IsNullable AS NotNull,");
                sb.Append("A.Length AS Length,");
                sb.Append("B.Name AS Type,");
                // syscomments holds the text of the column's default constraint; a column with no
                // default yields an empty string rather than NULL.
                sb.Append("IsNull(C.Text,'') AS DefaultValue,");
                //-----
                sb.Append("Case When Exists(SELECT 1 FROM SysObjects WHERE XType='PK' AND Parent_Obj=A.ID AND Name IN");
                sb.Append("(SELECT Name FROM sysindexes WHERE indid IN");
                sb.Append("(SELECT indid FROM sysindexkeys WHERE id=A.ID AND Colid=A.Colorder)))");
                sb.Append(" Then 1 ELSE 0 END AS PK,");
                // IDS is 1 when the column is a key of an index with indid above 1, that is a
                // nonclustered index; a column appearing only in the clustered index gives 0.
                sb.Append("Case When Exists(SELECT 1 FROM sysindexkeys WHERE id=A.ID AND Colid=A.Colorder AND indid>1) Then 1 ELSE 0 END AS IDS");
                //-----
                sb.Append(" FROM syscolumns A");
                sb.Append(" LEFT JOIN systypes B ON A.xusertype=B.xusertype");
                sb.Append(" LEFT JOIN syscomments C ON A.cdefault=C.id");
                // object_id resolves the name in the current database; an unknown name gives NULL,
                // the filter matches nothing, and the dictionary comes back empty.
                sb.Append(" WHERE A.ID=object_id(@TableName)");
                // SysExecuteReader uses Conn without opening it, but a data adapter opens a closed
                // connection for the fill and closes it afterwards.
                DataTable table = this.SysExecuteReader(sb.ToString(), new SqlParameter("@TableName", TableName ?? String.Empty));
                if (table != null)
                {
                    foreach (DataRow dr in table.Rows)
                    {
                        SysTableFieldInFo fieldInfo = new SysTableFieldInFo();
                        fieldInfo.ID = Convert.ToInt32(dr["CID"].ToString());
                        fieldInfo.Name = dr["Name"].ToString();
                        fieldInfo.DbType = dr["Type"].ToString().ToUpper();
                        fieldInfo.DbLength = ConvertEntity.ConvertEntity.ToInt(dr["Length"].ToString());
                        // Any value other than "0" counts as nullable, so a 1 from IsNullable sets
                        // AllowDBNull to true.
                        fieldInfo.AllowDBNull = (dr["NotNull"].ToString() == "0") ? false : true;
                        fieldInfo.DefaultValue = dr["DefaultValue"].ToString();
                        if (!String.IsNullOrEmpty(fieldInfo.DefaultValue))
                        {
                            // The server stores defaults wrapped in parentheses; "()" is shielded
                            // as #A# so function calls keep their brackets: "((0))" becomes "0",
                            // and "(getdate())" becomes "GETDATE()".
                            fieldInfo.DefaultValue = fieldInfo.DefaultValue.Replace("()", "#A#");
                            // Every lowercase "n" is removed along with the remaining parentheses;
                            // an uppercase N is not affected by this Replace.
                            fieldInfo.DefaultValue = fieldInfo.DefaultValue.Replace("(", "").Replace(")", "").Replace("n", "");
                            fieldInfo.DefaultValue = fieldInfo.DefaultValue.Replace("#A#", "()");
                            fieldInfo.DefaultValue = fieldInfo.DefaultValue.ToUpper();
                        }
                        fieldInfo.PrimaryKey = ((dr["PK"].ToString() == "0") ? false : true);
                        if (dr["IDS"].ToString() == "1")
                        {
                            fieldInfo.IsIndex = true;
                        }
                        else
                        {
                            fieldInfo.IsIndex = false;
                        }

                        // Only the first row for each column name is kept; later rows with the
                        // same name are ignored.
                        if (!Fields.ContainsKey(fieldInfo.Name))
                        {
                            Fields.Add(fieldInfo.Name, fieldInfo);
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
        /// 向数据表中添加字段
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="FieldParams">字段集</param>
        /// <returns>成功或失败</returns>
        protected override Boolean AddTableField(String TableName, List<SysTableFieldInFo> FieldParams)
        {
            // Only the result of the ALTER batch decides the return value; the follow-up UPDATE
            // batch can fail without changing it.
            Boolean Status = false;
            try
            {
                // One ALTER TABLE ... ADD statement is emitted per field, and all of them are
                // joined into a single batch.
                String sqlText = " ALTER TABLE " + TableName + " ADD";
                if (FieldParams != null)
                {
                    StringBuilder sqlFieldsb = new StringBuilder();
                    StringBuilder sqlValuesb = new StringBuilder();

                    foreach (SysTableFieldInFo param in FieldParams)
                    {
                        // GetDbType maps the field description to a SQL type string; the result is
                        // used unchanged.
                        String sqlType = this.GetDbType(param);

                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqlText);
                        sb.Append(" " + param.Name);
                        sb.Append(" " + sqlType);
                        // Fields with a default get a DEFAULT(...) clause: field Age, default "0",
                        // not nullable, gives " ALTER TABLE T ADD Age <type> DEFAULT(0) NOT
                        // NULL;".
                        if (!String.IsNullOrEmpty(param.DefaultValue))
                        {
                            if (!param.DefaultValue.StartsWith("IDENTITY"))
                            {
                                sb.Append(" DEFAULT(" + param.DefaultValue + ")");
                            }
                            else
                            {
                                sb.Append(" " + param.DefaultValue + ")");
                            }
                        }
                        if (!param.AllowDBNull)
                        {
                            sb.Append(" NOT NULL");
                        }
                        sb.Append(";");

                        // GetDefaultValue decides whether existing rows receive a value; a
                        // non-empty result queues "UPDATE T SET Age=<value>;" for the second
                        // batch.
                        String defaultValue = this.GetDefaultValue(param);
                        if (!string.IsNullOrEmpty(defaultValue))
                        {
                            String SQLValue = "UPDATE " + TableName + " SET " + param.Name + "=" + defaultValue + ";";
                            sqlValuesb.Append(SQLValue);
                        }

                        sqlFieldsb.Append(sb);
                    }


                    // The ALTER batch runs first because the UPDATE statements refer to columns
                    // that only exist after it has executed.
                    Status = this.SysExecuteNonQuery(sqlFieldsb.ToString());

                    // The UPDATE batch runs only when at least one field produced a value, and its
                    // result is ignored.
                    if (!String.IsNullOrEmpty(sqlValuesb.ToString()))
                    {
                        this.SysExecuteNonQuery(sqlValuesb.ToString());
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
        /// 更改数据表字段属性类型
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="FieldParams">字段集</param>
        /// <returns>成功或失败</returns>
        protected override Boolean AlterTableField(String TableName, List<SysTableFieldInFo> FieldParams)
        {
            // Same shape as AddTableField, but each field produces an ALTER COLUMN statement; the
            // return value reflects only the ALTER batch.
            Boolean Status = false;
            try
            {
                // ALTER COLUMN changes one column per statement, which is why each field gets its
                // own ALTER TABLE statement within the batch.
                String sqlText = " ALTER TABLE " + TableName + " ALTER COLUMN";
                if (FieldParams != null)
                {
                    StringBuilder sqlFieldsb = new StringBuilder();
                    StringBuilder sqlValuesb = new StringBuilder();

                    foreach (SysTableFieldInFo param in FieldParams)
                    {
                        String sqlType = this.GetDbType(param);

                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqlText);
                        sb.Append(" " + param.Name);
                        sb.Append(" " + sqlType);
                        if (!String.IsNullOrEmpty(param.DefaultValue))
                        {
                            if (!param.DefaultValue.StartsWith("IDENTITY"))
                            {
                                sb.Append(" DEFAULT(" + param.DefaultValue + ")");
                            }
                            else
                            {
                                sb.Append(" " + param.DefaultValue + ")");
                            }
                        }
                        if (!param.AllowDBNull)
                        {
                            sb.Append(" NOT NULL");
                        }
                        sb.Append(";");

                        // Queued UPDATE statements run after all column changes, so each value is
                        // written under the column's new type.
                        String defaultValue = this.GetDefaultValue(param);
                        if (!string.IsNullOrEmpty(defaultValue))
                        {
                            String SQLValue = "UPDATE " + TableName + " SET " + param.Name + "=" + defaultValue + ";";
                            sqlValuesb.Append(SQLValue);

                        }

                        sqlFieldsb.Append(sb);
                    }


                    Status = this.SysExecuteNonQuery(sqlFieldsb.ToString());

                    if (!String.IsNullOrEmpty(sqlValuesb.ToString()))
                    {
                        this.SysExecuteNonQuery(sqlValuesb.ToString());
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
        /// 更改数据表字段索引
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="FieldParams">字段集</param>
        /// <returns>成功或失败</returns>
        protected override Boolean SetTableIndex(String TableName, List<SysTableFieldInFo> FieldParams)
        {
            // Rebuilds one index per table named TableName_Index over all listed fields, in list
            // order.
            Boolean Status = false;
            try
            {
                if (FieldParams != null)
                {
                    StringBuilder sb = new StringBuilder();

                    foreach (SysTableFieldInFo param in FieldParams)
                    {
                        // A comma is added only once the list has content, so fields A and B give
                        // "A,B".
                        if (!string.IsNullOrEmpty(sb.ToString()))
                        {
                            sb.Append(",");
                        }
                        sb.Append(param.Name);
                    }

                    StringBuilder sqlText = new StringBuilder();
                    // The existence check is parameterised, but the table name in DROP and CREATE
                    // is concatenated into the text because identifiers cannot be bound.
                    sqlText.Append("IF EXISTS(SELECT NAME FROM SysIndexes WHERE ID=object_id(@TableName) AND NAME=@IndexName)");
                    // Dropping first lets the CREATE reuse the same index name: table Users with
                    // fields A, B ends with "CREATE INDEX Users_Index ON Users(A,B);".
                    sqlText.Append("DROP INDEX " + TableName + "_Index ON " + TableName + ";");
                    sqlText.Append("CREATE INDEX " + TableName + "_Index ON " + TableName + "(" + sb.ToString() + ");");

                    Status = this.SysExecuteNonQuery(sqlText.ToString(),
                        new SqlParameter("@TableName", TableName ?? String.Empty),
                        new SqlParameter("@IndexName", TableName + "_Index"));
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Status;
        }
        /// <summary>
        /// 删除指定表中的字段
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="FieldNames">字段集</param>
        /// <returns>成功或失败</returns>
        internal override Boolean DropTableField(String TableName, List<String> FieldNames)
        {
            // Emits one DROP COLUMN statement per name and runs them all as a single batch, so the
            // result is true only if the whole batch executes.
            Boolean Status = false;
            try
            {
                // A null list leaves the method returning false without touching the database.
                String sqlText = " ALTER TABLE " + TableName + " DROP COLUMN";
                if (FieldNames != null)
                {
                    StringBuilder sqlFieldsb = new StringBuilder();

                    foreach (String param in FieldNames)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqlText);
                        sb.Append(" " + param + ";");

                        sqlFieldsb.Append(sb);
                    }
                    Status = this.SysExecuteNonQuery(sqlFieldsb.ToString());
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Status;
        }
        /// <summary>
        /// 执行SQL命令并获取受影响的行数
        /// </summary>
        /// <param name="CommandText">SQL语句</param>
        /// <param name="Parameters">可选参数</param>
        /// <returns>成功或失败</returns>
        protected override Boolean SysExecuteNonQuery(String CommandText, params DbParameter[] Parameters)
        {
            // Runs a command on the shared Conn without opening it; unlike a data adapter,
            // ExecuteNonQuery throws on a closed connection, and that error is logged and turned
            // into false.
            Boolean Status = false;
            try
            {
                SqlCommand command = new SqlCommand();
                command.Connection = this.Conn;
                command.CommandText = CommandText;
                if (Parameters != null)
                {
                    // Parameters are added as given, with no ToDbParam conversion, so callers here
                    // pass SqlParameter instances.
                    command.Parameters.AddRange(Parameters);
                }

                command.ExecuteNonQuery();
                Status = true;
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Status;
        }
        /// <summary>
        /// 通过SQL查询数据集
        /// </summary>
        /// <param name="CommandText">SQL语句</param>
        /// <param name="Parameters">参数</param>
        /// <returns>数据集</returns>
        protected override DataTable SysExecuteReader(String CommandText, params DbParameter[] Parameters)
        {
            // Returns an empty table rather than null when the command fails, so callers can read
            // Rows without a null check.
            DataTable table = new DataTable();
            try
            {
                SqlCommand command = new SqlCommand();
                command.Connection = this.Conn;
                command.CommandText = CommandText;
                if (Parameters != null)
                {
                    command.Parameters.AddRange(Parameters);
                }

                // Fill opens Conn if it is closed and closes it again afterwards, which lets this
                // helper work before Open has been called.
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(table);//填充数据
                }

            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return table;
        }
        /// <summary>
        /// 释放当前资源
        /// </summary>
        public override void Dispose()
        {
            // Disposal only closes the connection, and only when DisposeIsClose is set; Conn stays
            // assigned, so a later Open can reopen it.
            if (this.DisposeIsClose)
            {
                try
                {
                    // While CheckDbLock reports the database is in use, nothing is closed; the
                    // check is repeated in each closing case right before Close.
                    if (!this.CheckDbLock())
                    {
                        if (this.Conn != null)
                        {
                            switch (this.Conn.State)
                            {
                                // Closed, Connecting, Executing and Fetching leave the connection
                                // as it is, so an operation in progress is not interrupted.
                                case ConnectionState.Closed:
                                    break;
                                case ConnectionState.Open:
                                    if (!this.CheckDbLock())
                                    {
                                        this.Conn.Close();
                                    }
                                    break;
                                case ConnectionState.Connecting:
                                    break;
                                case ConnectionState.Executing:
                                    break;
                                case ConnectionState.Fetching:
                                    break;
                                // Any other state, such as Broken, is closed just like Open.
                                default:
                                    if (!this.CheckDbLock())
                                    {
                                        this.Conn.Close();
                                    }
                                    break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex, ExceptionType.SQL);
                }
            }
        }
        #endregion

        internal override bool MakeTableParam(TableParamModel TableParam)
        {
            // Builds the SQL for the table described by TableParam and returns true once
            // CreateTableSql and DeleteQuerySQL are set; with Fields null it stays false and
            // builds nothing.
            Boolean Status = false;
            try
            {
                // Flag is empty before the first column and "," afterwards, which puts separators
                // only between column definitions.
                String Flag = String.Empty;
                StringBuilder TableSB = new StringBuilder();
                StringBuilder IndexSB = new StringBuilder();
                // The IF NOT EXISTS guard against sys.tables makes the generated script harmless
                // to run on a database that already has the table.
                TableSB.Append("IF NOT EXISTS(SELECT Name FROM Sys.Tables WHERE Name='" + TableParam.Name + "') ");
                TableSB.Append("CREATE TABLE ");
                TableSB.Append(TableParam.Name);
                TableSB.Append("(");
                if (TableParam.Fields != null)
                {
                    StringBuilder PKSB = new StringBuilder();
                    foreach (KeyValuePair<String, SysTableFieldInFo> item in TableParam.Fields)
                    {
                        // Each field is stamped with its table name, because the shared field
                        // objects are later used without the table context.
                        item.Value.TableName = TableParam.Name;
                        #region 获取数据类型
                        String type = this.GetDbType(item.Value);
                        #endregion

                        #region 获取默认值
                        String defaultV = item.Value.DefaultValue;
                        // A default starting with IDENTITY, in any case, marks this field as the
                        // table's auto-number column through IntegerFieldName.
                        if (item.Value.DefaultValue != null && item.Value.DefaultValue.ToUpper().StartsWith("IDENTITY"))
                        {
                            TableParam.IntegerFieldName = item.Value.Name;
                        }
                        // The token DATETIMENOW is replaced by GETDATE() both in the SQL and on
                        // the field object, so later readers of DefaultValue see the server
                        // function.
                        if (item.Value.DefaultValue != null && item.Value.DefaultValue.ToUpper().Equals("DATETIMENOW"))
                        {
                            defaultV = "GETDATE()";
                            item.Value.DefaultValue = defaultV;
                        }
                        #endregion

                        if (!String.IsNullOrEmpty(Flag))
                        {
                            TableSB.Append(Flag);
                        }
                        StringBuilder sb = new StringBuilder();
                        sb.Append(item.Value.Name);
                        sb.Append(" " + type);
                        if (!String.IsNullOrEmpty(defaultV))
                        {
                            // Identity specifications are written as-is, while every other default
                            // becomes DEFAULT(...) and its field is added to DefaultValueFields.
                            if (!defaultV.ToUpper().StartsWith("IDENTITY"))
                            {
                                // The DefaultValueFields and PrimaryKeyFields lists belong to
                                // TableParam and are only appended to here; this method never
                                // clears them.
                                TableParam.DefaultValueFields.Add(item.Value.Name);
                                sb.Append(" DEFAULT(" + defaultV + ")");
                            }
                            else
                            {
                                sb.Append(" " + defaultV);
                            }
                        }
                        if (!item.Value.AllowDBNull)
                        {
                            sb.Append(" NOT NULL");
                        }

                        TableSB.Append(sb.ToString());

                        // From the second field on, each column definition is preceded by a comma.
                        Flag = ",";

                        if (item.Value.PrimaryKey)
                        {
                            // Primary-key columns are collected in field order into a single
                            // composite key list.
                            if (!String.IsNullOrEmpty(PKSB.ToString()))
                            {
                                PKSB.Append(",");
                            }
                            PKSB.Append(item.Value.Name);
                            TableParam.PrimaryKeyFields.Add(item.Value.Name);
                        }

                        if (item.Value.IsIndex)
                        {
                            if (!String.IsNullOrEmpty(IndexSB.ToString()))
                            {
                                IndexSB.Append(",");
                            }
                            IndexSB.Append(item.Value.Name);
                        }
                    }

                    if (!String.IsNullOrEmpty(PKSB.ToString()))
                    {
                        // The key constraint is appended as one more list entry after the columns;
                        // its name gets DateTime.Now.Ticks appended, so each build produces a
                        // different constraint name.
                        TableSB.Append(Flag);
                        // Example: table Log with Id (IDENTITY(1,1), key, NOT NULL) ends "Id
                        // <type> IDENTITY(1,1) NOT NULL, Constraint PK_Log<ticks> Primary
                        // Key(Id));".
                        String PK = " Constraint PK_" + TableParam.Name + DateTime.Now.Ticks.ToString() + " Primary Key(" + PKSB + ")";
                        TableSB.Append(PK);
                    }
                    TableSB.Append(");");

                    if (!String.IsNullOrEmpty(IndexSB.ToString()))
                    {
                        // If any field is indexed, the script also drops and recreates Log_Index
                        // over those fields, mirroring SetTableIndex but with literal names
                        // instead of parameters.
                        TableSB.Append("IF EXISTS(SELECT NAME FROM SysIndexes WHERE ID=object_id('" + TableParam.Name + "') AND NAME='" + TableParam.Name + "_Index')");
                        TableSB.Append("DROP INDEX " + TableParam.Name + "_Index ON " + TableParam.Name + ";");
                        TableSB.Append("CREATE INDEX " + TableParam.Name + "_Index ON " + TableParam.Name + "(" + IndexSB.ToString() + ");");
                    }

                    TableParam.CreateTableSql = TableSB.ToString();
                    // The matching drop statement is stored alongside the create script so the
                    // table can be removed later.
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
            // The parameter is named after the field, so SQL written as "@Name" binds to a field
            // called Name.
            SqlParameter returnParameter = new SqlParameter();
            try
            {
                returnParameter.ParameterName = "@" + Field.Name;
                returnParameter.Value = null;
                // Without a Property the parameter keeps a null value.
                if (Field.Property != null)
                {
                    Object Value = Field.Property.GetValue(Item, null);
                    // Field.DataType must be a name Type.GetType can resolve, such as
                    // "System.DateTime"; if it cannot, the raw value is bound without any
                    // adjustment.
                    Type type = System.Type.GetType(Field.DataType);
                    if (type != null)
                    {
                        String tpyeName = type.Name;
                        switch (tpyeName)
                        {
                            case "DateTime":
                                // SQL Server datetime cannot hold DateTime.MinValue or MaxValue,
                                // so both are replaced with fixed in-range dates; a null value
                                // also converts to MinValue and is replaced the same way.
                                if (Convert.ToDateTime(Value) == DateTime.MinValue)
                                {
                                    Value = Convert.ToDateTime("1975-01-01 00:00:00");
                                }
                                else if (Convert.ToDateTime(Value) == DateTime.MaxValue)
                                {
                                    Value = Convert.ToDateTime("9999-12-31 23:59:59");
                                }
                                break;
                            default:
                                if (Value == null)
                                {
                                    // A null non-DateTime value is bound as an empty string rather
                                    // than left null.
                                    Value = String.Empty;
                                }
                                break;
                        }
                    }
                    returnParameter.Value = Value;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return returnParameter;
        }

        internal override DbParameter ToDbValue(DataRow Row, SysTableFieldInFo Field)
        {
            SqlParameter returnParameter = new SqlParameter();
            try
            {
                returnParameter.ParameterName = "@" + Field.Name;
                returnParameter.Value = null;
                // A row without a column named after the field leaves the parameter value null.
                if (Row != null && Row.Table.Columns.Contains(Field.Name))
                {
                    // Values from a DataRow arrive as DBNull.Value rather than null, so the
                    // null-to-empty-string rule below does not apply to them.
                    Object Value = Row[Field.Name];
                    Type type = System.Type.GetType(Field.DataType);
                    if (type != null)
                    {
                        String tpyeName = type.Name;
                        switch (tpyeName)
                        {
                            case "DateTime":
                                // Convert.ToDateTime throws on DBNull.Value; that case is logged,
                                // and the parameter keeps the null set above.
                                if (Convert.ToDateTime(Value) == DateTime.MinValue)
                                {
                                    Value = Convert.ToDateTime("1975-01-01 00:00:00");
                                }
                                else if (Convert.ToDateTime(Value) == DateTime.MaxValue)
                                {
                                    Value = Convert.ToDateTime("9999-12-31 23:59:59");
                                }
                                break;
                            default:
                                if (Value == null)
                                {
                                    Value = String.Empty;
                                }
                                break;
                        }
                    }
                    returnParameter.Value = Value;
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return returnParameter;
        }

        internal override bool MakeTableQuerySQL(TableParamModel TableParam)
        {
            // The initial true is overwritten by the base result, and the paging SQL is built only
            // when the base step succeeds.
            Boolean Status = true;
            try
            {
                Status = base.MakeTableQuerySQL(TableParam);
                if (Status)
                {
                    StringBuilder PageQuerySQLSB = new StringBuilder();

                    // Builds a format string with three slots: {0} is the page size, {1} the row
                    // offset, and {2} text inserted after the table name in the inner query.
                    PageQuerySQLSB.Append("SELECT TOP {0} ");

                    StringBuilder FieldNamesSB = new StringBuilder();
                    StringBuilder PKFieldNamesSB = new StringBuilder();
                    foreach (KeyValuePair<String, SysTableFieldInFo> item in TableParam.Fields)
                    {
                        if (!String.IsNullOrEmpty(FieldNamesSB.ToString()))
                        {
                            FieldNamesSB.Append(",");
                        }
                        // Field keys are joined in dictionary order and used both in the inner and
                        // the outer SELECT lists.
                        FieldNamesSB.Append(item.Key);
                    }
                    foreach (String pk in TableParam.PrimaryKeyFields)
                    {
                        if (!String.IsNullOrEmpty(PKFieldNamesSB.ToString()))
                        {
                            PKFieldNamesSB.Append(",");
                        }
                        PKFieldNamesSB.Append(pk);
                    }

                    PageQuerySQLSB.Append(FieldNamesSB);
                    PageQuerySQLSB.Append(" FROM ");

                    PageQuerySQLSB.Append("(");
                    // ROW_NUMBER ordered by the primary-key columns provides the row positions;
                    // TableParam.PrimaryKeyFields must already be filled, for example by
                    // MakeTableParam.
                    PageQuerySQLSB.Append("SELECT ROW_NUMBER() OVER (ORDER BY " + PKFieldNamesSB + ") AS RowNumber," + FieldNamesSB + " FROM ");
                    PageQuerySQLSB.Append(TableParam.Name);
                    PageQuerySQLSB.Append("{2}");
                    PageQuerySQLSB.Append(") AS " + TableParam.Name);

                    // Example: fields Id,Name, key Id, table Users, {0}=10, {1}=20 gives "SELECT
                    // TOP 10 Id,Name FROM (SELECT ROW_NUMBER() OVER (ORDER BY Id) AS
                    // RowNumber,Id,Name FROM Users...) AS Users WHERE RowNumber>20", that is rows
                    // 21 to 30.
                    PageQuerySQLSB.Append(" WHERE RowNumber>{1} ");

                    TableParam.PagingQuerySQL = PageQuerySQLSB.ToString();
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return Status;
        }


        public override List<T> ExecuteReader<T>(String Sql, params DbParameter[] Parameters)
        {
            List<T> result = new List<T>();
            // Runs only when the database is ready and CheckSelectSql accepts the text; otherwise
            // an empty list is returned without touching the connection.
            if (this.DataBaseStatus && IDataBase.CheckSelectSql(Sql))
            {
                // The SELECT lock serialises use of the shared Conn; Status marks it busy and is
                // cleared in the finally together with the exit.
                DbLockModel DBLock = this.GetDbLock(SQLQueryType.SELECT);
                try
                {
                    LockManage.LockFlagEnter(DBLock);

                    DBLock.Status = true;

                    // Property metadata is cached per entity type; when none is available, the
                    // empty list is returned.
                    PropertyInfo[] EntityPropertyInFos = IDataBase.GetCacheEntityPropertyInFo(typeof(T));
                    if (EntityPropertyInFos != null)
                    {
                        this.Open();
                        if (this.Conn.State == ConnectionState.Open)
                        {
                            SqlCommand cmd = new SqlCommand();
                            cmd.CommandText = Sql;
                            cmd.Connection = this.Conn;
                            cmd.CommandTimeout = this.CommandTimeout;
                            if (Parameters != null)
                            {
                                cmd.Parameters.AddRange(this.ToDbParam(Parameters));
                            }
                            using (SqlDataReader rdr = cmd.ExecuteReader())
                            {
                                while (rdr.Read())
                                {
                                    // T must have a parameterless constructor; each row yields one
                                    // new instance.
                                    T item = new T();

                                    String Value = String.Empty;
                                    foreach (PropertyInfo info in EntityPropertyInFos)
                                    {
                                        if (rdr.GetOrdinal(info.Name) >= 0)
                                        {
                                            // Each property is filled from the column with the
                                            // same name via its string form, and SetEntityValue
                                            // does the conversion; a DBNull value arrives as an
                                            // empty string.
                                            Value = rdr[info.Name].ToString();
                                            this.SetEntityValue<T>(item, info, Value);
                                        }
                                    }
                                    result.Add(item);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex, ExceptionType.SQL);
                }
                finally
                {
                    DBLock.Status = false;
                    LockManage.LockFlagExit(DBLock);
                }
            }
            return result;
        }

        public override List<T> AsyncExecuteReader<T>(String Sql, params DbParameter[] Parameters)
        {
            List<T> result = new List<T>();
            if (this.DataBaseStatus && IDataBase.CheckSelectSql(Sql))
            {
                // Uses a private connection per call and no lock; DataBaseOperationStatus is
                // raised while the read is in progress and lowered afterwards, since the catch
                // prevents early exits.
                this.DataBaseOperationStatus = true;
                try
                {
                    PropertyInfo[] EntityPropertyInFos = IDataBase.GetCacheEntityPropertyInFo(typeof(T));
                    if (EntityPropertyInFos != null)
                    {
                        // The using block disposes the private connection even if reading throws,
                        // so no connection is left open after the call.
                        using (SqlConnection OpenConn = new SqlConnection(this.MakeDBConnectionString()))
                        {
                            OpenConn.Open();
                            if (OpenConn.State == ConnectionState.Open)
                            {
                                SqlCommand cmd = new SqlCommand();
                                cmd.CommandText = Sql;
                                cmd.Connection = OpenConn;
                                cmd.CommandTimeout = this.CommandTimeout;
                                if (Parameters != null)
                                {
                                    cmd.Parameters.AddRange(this.ToDbParam(Parameters));
                                }
                                using (SqlDataReader rdr = cmd.ExecuteReader())
                                {
                                    while (rdr.Read())
                                    {
                                        T item = new T();

                                        String Value = String.Empty;
                                        foreach (PropertyInfo info in EntityPropertyInFos)
                                        {
                                            if (rdr.GetOrdinal(info.Name) >= 0)
                                            {
                                                Value = rdr[info.Name].ToString();
                                                this.SetEntityValue<T>(item, info, Value);
                                            }
                                        }
                                        result.Add(item);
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
                this.DataBaseOperationStatus = false;
            }
            return result;
        }

        public override DataTable ExecuteReader(String Sql, String TableName, params DbParameter[] Parameters)
        {
            // A null TableName becomes "NewTable"; the table is returned, empty, even when the SQL
            // is rejected or fails.
            DataTable table = new DataTable(TableName == null ? "NewTable" : TableName);
            if (this.DataBaseStatus && IDataBase.CheckSelectSql(Sql))
            {
                DbLockModel DBLocker = this.GetDbLock(SQLQueryType.SELECT);
                try
                {
                    LockManage.LockFlagEnter(DBLocker);
                    DBLocker.Status = true;

                    this.Open();
                    if (this.Conn.State == ConnectionState.Open)
                    {
                        SqlCommand cmd = new SqlCommand();
                        cmd.CommandText = Sql;
                        cmd.Connection = this.Conn;
                        cmd.CommandTimeout = this.CommandTimeout;
                        // Unlike the generic reader, an empty parameter array is skipped as well
                        // as a null one.
                        if (Parameters != null && Parameters.Length != 0)
                        {
                            cmd.Parameters.AddRange(this.ToDbParam(Parameters));
                        }
                        using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                        {
                            adapter.Fill(table);//填充数据
                        }
                    }
                }
                catch (SqlException se)
                {
                    // SqlException goes to SQLExceptionHandle, which logs it with the SQL text
                    // only when it is not one of the recognised conditions.
                    String ExtMsg = "\r\nDB:" + this.DataBaseConnectionFormat;
                    ExtMsg += "\r\nSQL:" + Sql;
                    this.SQLExceptionHandle(se, ExtMsg);
                }
                catch (Exception ex)
                {
                    String ExtMsg = "\r\nDB:" + this.DataBaseConnectionFormat;
                    ExtMsg += "\r\nSQL:" + Sql;
                    MyException.Record(ex, ExceptionType.SQL, ExtMsg);
                }
                finally
                {
                    DBLocker.Status = false;
                    LockManage.LockFlagExit(DBLocker);
                }
            }
            return table;
        }
        public override DataTable SlaveExecuteReader(String Sql, String TableName, params DbParameter[] Parameters)
        {
            // Same as the locked DataTable reader, but it opens its own connection and takes no
            // lock, so it can run alongside work on Conn.
            DataTable table = new DataTable(TableName == null ? "NewTable" : TableName);
            if (this.DataBaseStatus && IDataBase.CheckSelectSql(Sql))
            {
                try
                {
                    using (SqlConnection SlaveConn = new SqlConnection(this.MakeDBConnectionString()))
                    {
                        SlaveConn.Open();
                        if (SlaveConn.State == ConnectionState.Open)
                        {
                            SqlCommand cmd = new SqlCommand();
                            cmd.CommandText = Sql;
                            cmd.Connection = SlaveConn;
                            cmd.CommandTimeout = this.CommandTimeout;
                            if (Parameters != null && Parameters.Length != 0)
                            {
                                cmd.Parameters.AddRange(this.ToDbParam(Parameters));
                            }
                            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                            {
                                adapter.Fill(table);//填充数据
                            }
                        }
                    }
                }
                catch (SqlException se)
                {
                    String ExtMsg = "\r\nDB:" + this.DataBaseConnectionFormat;
                    ExtMsg += "\r\nSQL:" + Sql;
                    this.SQLExceptionHandle(se, ExtMsg);
                }
                catch (Exception ex)
                {
                    String ExtMsg = "\r\nDB:" + this.DataBaseConnectionFormat;
                    ExtMsg += "\r\nSQL:" + Sql;
                    MyException.Record(ex, ExceptionType.SQL, ExtMsg);
                }
            }
            return table;
        }

        public override int ExecuteNonQuery(String Sql, params DbParameter[] Parameters)
        {
            // Returns 0 when nothing runs, the affected row count or an identity value on success,
            // and -1 only for SqlExceptions that SQLExceptionHandle does not recognise.
            int result = 0;

            if (!String.IsNullOrEmpty(Sql) && this.DataBaseStatus)
            {
                // The NonQuery lock guards the shared Conn for the duration of the command.
                DbLockModel DBLocker = this.GetDbLock(SQLQueryType.NonQuery);

                try
                {
                    LockManage.LockFlagEnter(DBLocker);

                    DBLocker.Status = true;
                    this.Open();
                    if (this.Conn.State == ConnectionState.Open)
                    {
                        SqlCommand command = new SqlCommand();
                        command.Connection = this.Conn;
                        command.CommandText = Sql;

                        if (Parameters != null)
                        {
                            command.Parameters.AddRange(this.ToDbParam(Parameters));
                        }

                        // Example: "INSERT INTO T(A) VALUES(1);select @@identity" upper-cases to
                        // text containing "SELECT @@IDENTITY", so ExecuteScalar returns the new
                        // identity, converted to int.
                        if (Sql.ToUpper().IndexOf(this.IntegerQuerySQL) != -1)
                        {
                            result = Convert.ToInt32(command.ExecuteScalar());
                        }
                        else
                        {
                            result = command.ExecuteNonQuery();
                        }

                    }
                }
                catch (SqlException se)
                {

                    String ExtMsg = "\r\nDB:" + this.DataBaseConnectionFormat;
                    ExtMsg += "\r\nSQL:" + Sql;
                    // Recognised conditions such as a duplicate key leave result at 0 instead of
                    // -1.
                    if (!this.SQLExceptionHandle(se, ExtMsg))
                    {
                        result = -1;//返回错误
                    }
                }
                catch (Exception ex)
                {
                    // Errors other than SqlException are logged but leave result at 0.
                    String ExtMsg = "\r\nDB:" + this.DataBaseConnectionFormat;
                    ExtMsg += "\r\nSQL:" + Sql;
                    MyException.Record(ex, ExceptionType.SQL, ExtMsg);
                }
                finally
                {
                    DBLocker.Status = false;
                    LockManage.LockFlagExit(DBLocker);
                }
            }
            return result;
        }

        public override int ExecuteNonQuery(List<SQLExecuteNonQueryModel> SqlList, String TableName)
        {
            // Runs all commands in one transaction on the shared Conn; the result is the sum of
            // affected rows, or -1 once a command fails with an error that is not recognised.
            int result = 0;
            String NewSql = String.Empty;
            if (this.DataBaseStatus)
            {
                DbLockModel DBLocker = this.GetDbLock(SQLQueryType.NonQuery);

                try
                {
                    LockManage.LockFlagEnter(DBLocker);

                    // The lock is entered even for a null or empty list, in which case nothing
                    // runs and 0 is returned.
                    if (SqlList != null && SqlList.Count > 0)
                    {
                        DBLocker.Status = true;
                        this.Open();
                        if (this.Conn.State == ConnectionState.Open)
                        {
                            using (SqlTransaction DBTransaction = this.Conn.BeginTransaction())
                            {
                                try
                                {
                                    foreach (SQLExecuteNonQueryModel exL in SqlList)
                                    {
                                        try
                                        {
                                            SqlCommand command = new SqlCommand();
                                            command.Connection = this.Conn;
                                            command.Transaction = DBTransaction;
                                            command.CommandText = exL.CommandText;

                                            // NewSql tracks the command currently running, so
                                            // every log entry names the statement that failed.
                                            NewSql = exL.CommandText;
                                            if (exL.Parameters != null)
                                            {
                                                command.Parameters.AddRange(this.ToDbParam(exL.Parameters));
                                            }
                                            result += command.ExecuteNonQuery();

                                        }
                                        catch (SqlException se)
                                        {
                                            String ExtMsg = "\r\nDB:" + this.DataBaseConnectionFormat;
                                            ExtMsg += "\r\nSQL:" + NewSql;
                                            // A recognised SqlException, such as a duplicate key,
                                            // skips only that command and the loop continues with
                                            // the next one.
                                            if (!this.SQLExceptionHandle(se, ExtMsg))
                                            {
                                                result = -1;//返回错误
                                                break;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            result = -1;
                                            String ExtMsg = "\r\nDB:" + this.DataBaseConnectionFormat;
                                            ExtMsg += "\r\nSQL:" + NewSql;
                                            MyException.Record(ex, ExceptionType.SQL, ExtMsg);
                                            break;
                                        }
                                    }
                                    // The commit follows the loop whether it ran to the end or
                                    // stopped with break.
                                    DBTransaction.Commit();
                                }
                                catch (Exception ex)
                                {
                                    String ExtMsg = "\r\nDB:" + this.DataBaseConnectionFormat;
                                    ExtMsg += "\r\nSQL:" + NewSql;
                                    MyException.Record(ex, ExceptionType.SQL, ExtMsg);

                                    // Rollback runs only when something in this try throws outside
                                    // the per-command handlers, such as the commit itself.
                                    DBTransaction.Rollback();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyException.Record(ex, ExceptionType.SQL, NewSql);
                }
                finally
                {
                    DBLocker.Status = false;

                    LockManage.LockFlagExit(DBLocker);
                }
            }
            return result;
        }

        protected override bool SQLExceptionHandle(DbException ex, string Msg)
        {
            // Returns true when the error text matches one of the listed phrases, meaning the
            // caller should treat it as handled; false means it was logged as a real failure.
            Boolean Status = false;
            // The message is trimmed and lower-cased before each check, so the phrases match in
            // any case.
            if (ex.Message.Trim().ToLower().Contains("constraint failed unique"))//数据重复
            {
                Status = true;
            }
            if (ex.Message.Trim().ToLower().Contains("not unique"))//数据重复
            {
                Status = true;
            }
            if (ex.Message.Trim().ToLower().Contains("database is not open"))
            {
                Status = true;
                // Connection-related messages trigger an Open so that the next call finds the
                // shared Conn usable again.
                this.Open();
            }
            if (ex.Message.Trim().ToLower().Contains("connection was closed"))
            {
                Status = true;
                this.Open();
            }
            // Example: "Violation of PRIMARY KEY constraint ..." contains "primary key", so the
            // error counts as handled, Open is attempted, and ExecuteNonQuery keeps 0 instead of
            // -1.
            if (ex.Message.Trim().ToLower().Contains("primary key"))
            {
                Status = true;
                this.Open();
            }
            if (!Status)
            {
                MyException.Record(ex, ExceptionType.SQL, Msg);
            }
            return Status;
        }

        /// <summary>
        /// Converts any provider's parameters into SqlParameter so they can be added to a
        /// SqlCommand; a null array throws in the loop, is logged, and gives an empty array.
        /// </summary>
        protected override DbParameter[] ToDbParam(DbParameter[] DbParamList)
        {
            List<SqlParameter> result = new List<SqlParameter>();
            try
            {
                SqlParameter cloneParameter = new SqlParameter();
                foreach (DbParameter paramter in DbParamList)
                {
                    // A SqlParameter is passed on as the same instance, not a copy.
                    if (paramter is SqlParameter)//类型一致，直接赋值
                    {
                        result.Add(paramter as SqlParameter);
                    }
                    else//否则转换
                    {
                        // Other parameter types are copied by name, value and DbType only;
                        // settings such as size or direction are not carried over.
                        cloneParameter = new SqlParameter(paramter.ParameterName, paramter.Value);
                        cloneParameter.DbType = paramter.DbType;
                        result.Add(cloneParameter);
                    }
                }
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            return result.ToArray();
        }
    }
}
