/*
 * Wraps one configured database behind IDatabaseAccessor. It picks an ISqlBuilder dialect from
 * DbConfig.Type, asks that adapter for most statement text, and runs the text through Dapper, both
 * for schema work (databases, tables, views, columns, script files) and for entity CRUD built from
 * EntityMap metadata. Each call takes a fresh unopened connection from dbConnection and releases
 * it. The exception is BeginTrans: once it sets dbTransaction, most writing methods reuse that
 * open connection until Commit, Rollback or Dispose. Generated INSERT, UPDATE, DELETE and SELECT
 * texts go into a static cache shared by all instances, and most methods log failures and return a
 * fallback value instead of throwing.
 */
using Dapper;
using Alvimex.Comm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Alvimex.Db
{
    /// <summary>
    /// Two pieces of mutable state drive later calls: _sqlAdapter, which GetConnection can replace,
    /// and dbTransaction, which BeginTrans sets and Commit or Rollback clears.
    /// </summary>
    public class DbContext : IDatabaseAccessor, IDisposable
    {
        public DbContext(DbConfig dbset)
        {
            // Registers the Guid handler in Dapper's static SqlMapper, so the registration applies
            // process-wide and is repeated by every construction.
            SqlMapper.AddTypeHandler(typeof(Guid), new GuidTypeHandler());
            _dbset = dbset;
            _connectionString = dbset.Conn;
            // SQLServer and MySql each get their own dialect, and every other DatabaseType, Local
            // included, falls to SqlDialect. That is the type the `is SqlDialect` checks in
            // ExistDatabase, CreateDatabase, DeleteDatabase, CopyTable, DropColumn and AlterColumn
            // test for to take their separate branch.
            switch (dbset.Type)
            {
                case DatabaseType.SQLServer:
                    _sqlAdapter = new SqlDialectImpl();
                    break;
                case DatabaseType.MySql:
                    _sqlAdapter = new SqlDialect3();
                    break;
                default:
                    _sqlAdapter = new SqlDialect();
                    break;
            }
            // Only the adapter made here receives DbVersion; an adapter created later by
            // GetConnection is used without it being assigned.
            _sqlAdapter.DbVersion = dbset.DbVersion;
        }

        /// <summary>
        /// Static, so text cached under a key by one instance is returned to every other instance,
        /// whatever its DbConfig; the keys carry only the type, table and column names shown in
        /// each builder.
        /// </summary>
        private static readonly TypeCache<string, string> _cache = new TypeCache<string, string>();

        #region 属性

        /// <summary>
        /// Copied from dbset.Conn and read by dbConnection for every fresh connection.
        /// </summary>
        private string _connectionString;

        /// <summary>
        /// Kept for BeginTrans, which opens its connection from this config, and for the Type and
        /// DbTableSuffix lookups used when building SQL.
        /// </summary>
        private DbConfig _dbset;

        /// <summary>
        /// sql 适配器
        /// </summary>
        private ISqlBuilder _sqlAdapter;

        /// <summary>
        /// 创建数据库连接对象
        /// </summary>
        public IDbConnection CreateConnection()
        {
            // Each call yields a new, unopened connection; the caller owns it and must dispose it.
            IDbConnection conn = dbConnection;
            return conn;
        }

        /// <summary>
        /// 数据库连接对象
        /// </summary>
        private IDbConnection dbConnection
        {
            get
            {
                // Built from the current adapter's provider factory, so after GetConnection
                // replaces the adapter, later connections come from the new provider. Every read
                // of this property creates a separate connection object.
                DbConnection conn = _sqlAdapter.GetProviderFactory().CreateConnection();
                conn.ConnectionString = _connectionString;
                return conn;
            }
        }

        
        /// <summary>
        /// dbTransaction is not set to null here, unlike in Commit and Rollback.
        /// </summary>
        public void Dispose()
        {
            // The open transaction's connection is closed; dbConnection would only make a new one.
            var conn = dbTransaction?.Connection;
            dbTransaction?.Dispose();
            conn?.Dispose();
        }
        
        public bool CheckConnection(DbConfig dbset)
        {
            // GetConnection also swaps _sqlAdapter to the dialect of dbset.Type. A failing Open
            // throws to the caller rather than giving false, and a connection that opens gives
            // true.
            using (IDbConnection con = GetConnection(dbset))
            {
                con.Open();
                return con.State == ConnectionState.Open;
            }
        }

        /// <summary>
        /// 数据库连接对象
        /// </summary>
        public IDbConnection GetConnection(DbConfig dbset)
        {
            // Besides returning an unopened connection for dbset, this rebuilds _sqlAdapter from
            // dbset.Type. Every statement this context builds afterwards uses that dialect, and
            // the new adapter has no DbVersion assigned.
            var conn_str = dbset.Conn;
            switch (dbset.Type)
            {
                case DatabaseType.SQLServer:
                    _sqlAdapter = new SqlDialectImpl();
                    break;
                case DatabaseType.MySql:
                    _sqlAdapter = new SqlDialect3();
                    break;
                default:
                    _sqlAdapter = new SqlDialect();
                    break;
            }
            DbConnection conn = _sqlAdapter.GetProviderFactory().CreateConnection();
            conn.ConnectionString = conn_str;
            return conn;
        }

        /// <summary>
        /// This is non-null only between BeginTrans and Commit or Rollback. Its Connection stays
        /// open for that span and is closed by Commit, Rollback or Dispose.
        /// </summary>
        private IDbTransaction dbTransaction { get; set; }

        #endregion 属性

        #region 开启事务

        /// <summary>
        /// 开启事务
        /// </summary>
        ///<returns>数据库上下文</returns>
        public IDatabaseAccessor BeginTrans()
        {
            // The connection comes from GetConnection(_dbset), which also resets _sqlAdapter. A
            // second call before Commit or Rollback replaces dbTransaction with a new transaction
            // on a new connection.
            IDbConnection conn = GetConnection(_dbset);
            conn.Open();
            // From here until Commit or Rollback, Execute, ExecuteSql, ExecuteBySql, the insert,
            // update and delete paths run on this transaction's connection instead of a fresh one.
            dbTransaction = conn.BeginTransaction();
            // Returns this same instance, so the caller keeps using the context it already holds.
            return this;
        }

        #endregion

        #region 事务提交

        /// <summary>
        /// 提交事务
        /// </summary>
        public void Commit()
        {
            // A failed commit is logged, not rethrown. The transaction is cleared and its
            // connection closed in every case, so a later Commit or Rollback does nothing. The
            // connection is taken first, as a committed transaction no longer holds it.
            var conn = dbTransaction?.Connection;
            try
            {
                if (dbTransaction != null)
                {
                    dbTransaction.Commit();
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("事务提交异常", e);
            }
            finally
            {
                dbTransaction?.Dispose();
                conn?.Dispose();
                dbTransaction = null;
            }
        }

        /// <summary>
        /// 事务回滚
        /// </summary>
        public void Rollback()
        {
            // Unlike Commit there is no catch: if Rollback throws, the exception reaches the
            // caller and dbTransaction with its connection stays set. With no open transaction
            // every step does nothing.
            var conn = dbTransaction?.Connection;
            dbTransaction?.Rollback();
            dbTransaction?.Dispose();
            conn?.Dispose();
            dbTransaction = null;
        }

        #endregion;

        #region 数据库方法

        /// <summary>
        /// Adds to dstTable each srcTable column whose name is not found there; existing columns
        /// are not altered even when their definitions differ. Single AddColumn failures are only
        /// logged, so the result is true whenever the loop finishes.
        /// </summary>
        public bool SyncStruct(string srcTable, string dstTable)
        {
            var srcColumns = GetFields(srcTable);
            var dstColumns = GetFields(dstTable);
            foreach (var srcColumn in srcColumns)
            {
                // Names are compared trimmed and upper-cased, so source ' name ' matches
                // destination 'NAME'. For Local, GetFields puts the type into Name, as in 'id
                // INTEGER', so the type takes part in the match.
                var one = dstColumns.FirstOrDefault(p => p.Name.Trim().ToUpper() == srcColumn.Name.Trim().ToUpper());
                if (one == null)
                {
                    this.AddColumn(dstTable, srcColumn);
                }
            }
            return true;
        }

        /// <summary>
        /// Runs a script file statement by statement on a connection opened from dbset;
        /// GetConnection also switches _sqlAdapter to dbset.Type. A failing Open is not caught and
        /// reaches the caller. SqlException from one statement is logged and skipped, while any
        /// other exception ends the run and gives false.
        /// </summary>
        public bool ExecuteSqlFile(DbConfig dbset,string dbName, string sqlFile)
        {
            var conn = this.GetConnection(dbset);
            try
            {
                conn.Open();
                try
                {
                    switch (dbset.Type)
                    {
                        case DatabaseType.MySql:
                            // For MySql, first runs the statement that BuildInsertColumnsSql
                            // builds for dbName with an empty path (the builder CreateDatabase
                            // uses), then issues USE, so the script's statements run inside
                            // dbName.
                            string sql = _sqlAdapter.BuildInsertColumnsSql(dbName, string.Empty);
                            conn.Execute(sql);
                            conn.Execute("USE "+ dbName + ";");
                            break;
                    }

                    using (FileStream fsRead = new FileStream(sqlFile, FileMode.Open, FileAccess.ReadWrite))
                    {
                        //根据FileStream对象，创建StreamReader读取器
                        StreamReader sr = new StreamReader(fsRead, Encoding.UTF8);
                        //创建StringBuilder对象存储读取文本
                        StringBuilder scripts = new StringBuilder();
                        string line = string.Empty;
                        //循环读取每行文本
                        bool use = false;
                        // Lines are read as UTF-8 and gathered in scripts until the dialect's
                        // statement end is seen.
                        while ((line = sr.ReadLine()) != null)
                        {
                            try
                            {
                                switch (dbset.Type)
                                {
                                    case DatabaseType.SQLServer:
                                        #region SQLServer
                                        // A SQL Server batch ends at a line that is GO alone, in
                                        // any case and with surrounding spaces ignored; the GO
                                        // line is never sent. A batch runs only when a GO line
                                        // follows it, so text after the last GO is gathered but
                                        // not executed.
                                        if (line.Trim().ToUpper() != "GO")
                                        {
                                            // Placeholder names in the script are rewritten to use
                                            // dbName. The matches are exact, spaces included, so a
                                            // line holding SERVER='localhost' without the spaces
                                            // is left as written.
                                            line = line.Replace("SERVER = 'localhost'", $"SERVER='{dbName}'")
                                                .Replace("FILENAME = 'localhost_file'", $"FILENAME='{dbName}'")
                                                .Replace("LOG ON ( name = localhost_log", $"LOG ON (NAME = '{dbName}'")
                                                .Replace("localhost_SERVER", $"{dbName}_SERVER")
                                                .Replace("localhost_Part", $"{dbName}_Part");
                                            // A batch containing {BetName} is flagged for the
                                            // fallback below, and the token is replaced with
                                            // dbset.UserName.
                                            if (line.IndexOf("{BetName}") > -1)
                                                use = true;
                                            line = line.Replace("{BetName}", dbset.UserName);
                                            scripts.AppendLine(line);
                                            
                                        }
                                        else
                                        {
                                            var sql = scripts.ToString();
                                            LogHelper.Trace(sql);
                                            LogHelper.Trace("create ok.");
                                            scripts.Remove(0, scripts.Length);
                                            // When a flagged batch fails, the
                                            // BuildInsertColumnsSql statement for dbName is run in
                                            // its place. If that fallback throws, the per-line
                                            // catch logs it and the flag is not reset, because the
                                            // reset comes only after this block completes.
                                            if (use)
                                            {
                                                try
                                                {
                                                    conn.Execute(sql);
                                                }
                                                catch
                                                {
                                                    var sql1 = _sqlAdapter.BuildInsertColumnsSql(dbName, string.Empty);
                                                    conn.Execute(sql1);
                                                }

                                                use = false;
                                            }
                                            else
                                            {
                                                conn.Execute(sql);
                                            }
                                            
                                        }
                                        break;
                                    #endregion
                                    case DatabaseType.MySql:
                                        // For MySql a statement ends at any line containing a
                                        // semicolon anywhere, comments and literals included; that
                                        // line is appended and the buffer runs as one statement.
                                        // Example: the lines 'CREATE TABLE t (' and 'id INT);' run
                                        // together.
                                        if (line.LastIndexOf(';') > -1)
                                        {
                                            scripts.AppendLine(line);
                                            var sql = scripts.ToString();
                                            scripts.Remove(0, scripts.Length);
                                            LogHelper.Trace(sql);
                                            conn.Execute(sql);
                                        }
                                        else
                                        {
                                            scripts.AppendLine(line);
                                        }
                                        break;
                                    // Local scripts are read through, but nothing is executed.
                                    case DatabaseType.Local:
                                        break;
                                }
                            }
                            catch (SqlException ex)
                            {
                                // Only SqlException is caught per line. Both branches clear the
                                // buffer before executing, so after a logged failure the next line
                                // starts a new statement.
                                LogHelper.Error("SQL数据库操作", ex);
                            }
                        }
                        fsRead.Dispose();
                    }
                    // Reached after the whole file, even when single statements were logged as
                    // failed.
                    return true;
                }
                catch (Exception ex)
                {
                    LogHelper.Error("执行SQL脚本文件异常", ex);
                }
                finally
                {
                    if (conn != null && conn.State != ConnectionState.Closed)
                        conn.Close();
                }
            }
            finally
            {
                conn?.Dispose();
            }
            return false;
        }

        /// <summary>
        /// 是否存在数据库
        /// </summary>
        /// <returns>是否存在</returns>
        public bool ExistDatabase(string dbName)
        {
            try
            {
                // For SqlDialect, the database is a file named dbName plus RuleFile.Db_File_Ext in
                // the Database folder, resolved against the process's current directory, and no
                // connection is made. Other dialects run the BuildInsertSql query and read a count
                // above 0 as present. Any error gives false.
                if (_sqlAdapter is SqlDialect)
                {
                    if (System.IO.File.Exists(@"Database/" + dbName + RuleFile.Db_File_Ext))
                        return true;
                    return false;
                }
                else
                {
                    string strSql = _sqlAdapter.BuildInsertSql(dbName);
                    var count = ExecuteScalar<int>(strSql);
                    return count > 0;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据操作", ex);
            }
            return false;
        }

        /// <summary>
        /// 是否存在数据库
        /// </summary>
        /// <returns>是否存在</returns>
        public bool ExistDatabase(DbConfig dbset, string dbName)
        {
            // GetConnection switches _sqlAdapter to dbset.Type before the query is built. Open
            // sits outside the try, so a connection failure throws instead of giving false, while
            // a failed query is logged and gives false.
            using (IDbConnection conn = GetConnection(dbset))
            {
                conn.Open();
                try
                {
                    string sql = _sqlAdapter.BuildInsertSql(dbName);
                    int count = conn.ExecuteScalar<int>(sql);
                    return count > 0;
                }
                catch (Exception ex)
                {
                    LogHelper.Error("执行SQL脚本文件异常", ex);
                }
                finally
                {
                    if (conn != null && conn.State != ConnectionState.Closed)
                        conn.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <returns>是否成功</returns>
        public bool CreateDatabase(string dbName, string dbPath)
        {
            try
            {
                // For SqlDialect nothing is created here: an existing file throws into the catch
                // below and gives false, and an absent file gives true. Other dialects run
                // BuildInsertColumnsSql(dbName, dbPath).
                if (_sqlAdapter is SqlDialect)
                {
                    string fullName = @"Database/" + dbName + RuleFile.Db_File_Ext;
                    if (File.Exists(fullName))
                    {
                        throw new Exception("创建数据库已经存在");
                    }
                    return true;
                }
                else
                {
                    string strSql = _sqlAdapter.BuildInsertColumnsSql(dbName, dbPath);
                    return ExecuteSql(strSql);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据操作", ex);
            }
            return false;
        }

        /// <summary>
        /// 删除数据库
        /// </summary>
        /// <returns>是否删除</returns>
        public bool DeleteDatabase(string dbName)
        {
            try
            {
                // The file branch returns true whether or not the file existed. Other dialects run
                // the BuildDropTableSql statement for dbName through ExecuteSql, which joins an
                // open transaction.
                if (_sqlAdapter is SqlDialect)
                {
                    string fullName = @"Database/" + dbName + RuleFile.Db_File_Ext;
                    if (File.Exists(fullName))
                    {
                        File.Delete(fullName);
                    }
                    return true;
                }
                else
                {
                    string strSql = _sqlAdapter.BuildDropTableSql(dbName);
                    return ExecuteSql(strSql);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据操作", ex);
            }
            return false;
        }

        #region 表操作

        /// <summary>
        /// 获取数据库所有表
        /// </summary>
        /// <param name="dbName">数据库名</param>
        /// <returns>所有表</returns>
        public List<TextPair> GetTables(string dbName)
        {
            try
            {
                // Uses a fresh connection even while a transaction is open. A failed query returns
                // null, not an empty list.
                var sql = _sqlAdapter.BuildSelectSql(dbName);
                using (var conn = dbConnection)
                {
                    return conn.Query<TextPair>(sql).ToList();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("查询", ex);
            }
            return null;
        }

        /// <summary>
        /// 判断表是否存在
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>表是否存在</returns>
        public bool ExistTable(string tableName)
        {
            // ExecuteScalar turns any error into 0, so a failed check reads the same as a missing
            // table.
            var sql = _sqlAdapter.BuildCheckSql(tableName);
            int count = ExecuteScalar<int>(sql);
            return count > 0;
        }

        /// <summary>
        /// 创建表
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columns">列</param>
        public bool CreateTable(string tableName, List<IColumnDefinition> columns)
        {
            // Returns false both on failure and when the table already exists; the existing-table
            // case is only written to the debug log.
            var res = false;
            try
            {
                var isExist = ExistTable(tableName);
                if (!isExist)
                {
                    var strSql = _sqlAdapter.BuildCreateTableSql(tableName, columns);
                    res = ExecuteSql(strSql);
                }
                else
                {
                    LogHelper.Debug("表{0}已存在", tableName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("创建表", ex);
            }
            return res;
        }

        /// <summary>
        /// 删除表
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>表是否删除成功</returns>
        public bool DeleteTable(string tableName)
        {
            try
            {
                // The statement comes from the adapter's BuildIndexSql, the same call
                // AlterColumnBySqlite uses to remove its _bak table.
                var sql = _sqlAdapter.BuildIndexSql(tableName);
                return ExecuteSql(sql);
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除表", ex);
            }
            return false;
        }

        /// <summary>
        /// 拷贝表
        /// </summary>
        /// <param name="srcTable">源表</param>
        /// <param name="dstTable">目标表</param>
        /// <returns>是否成功</returns>
        public bool CopyTable(string srcTable, string dstTable)
        {
            try
            {
                // SqlDialect copies only the structure, through CopyTableBySqlite. Other dialects
                // run the single statement BuildJoinSql builds from both names.
                var tag = _sqlAdapter is SqlDialect;
                if (tag)
                {
                    return CopyTableBySqlite(srcTable, dstTable);
                }
                string strSql = _sqlAdapter.BuildJoinSql(srcTable, dstTable);
                return ExecuteSql(strSql);
            }
            catch (Exception ex)
            {
                LogHelper.Error("拷贝表", ex);
            }

            return false;
        }

        #endregion;

        #region 视图操作

        /// <summary>
        /// 判断视图是否存在
        /// </summary>
        /// <param name="viewName">视图名</param>
        /// <returns>视图是否存在</returns>
        public bool ExistView(string viewName)
        {
            // Same counting pattern as ExistTable: a count above 0 means present, and a failed
            // query gives 0.
            var sql = _sqlAdapter.BuildExistsSql(viewName);
            int count = ExecuteScalar<int>(sql);
            return count > 0;
        }

        /// <summary>
        /// 删除视图
        /// </summary>
        /// <param name="viewName">视图名</param>
        /// <returns>视图是否删除</returns>
        public bool DropView(string viewName)
        {
            // The whole statement is what BuildQuoteName returns for viewName. No existence check
            // precedes it, and ExecuteSql reports a failure as false.
            var sql = _sqlAdapter.BuildQuoteName(viewName);
            return ExecuteSql(sql);
        }

        #endregion 视图操作;

        #region 存储过程操作

        /// <summary>
        /// 判断存储过程是否存在
        /// </summary>
        /// <param name="procName">存储过程名</param>
        /// <returns>存储过程是否存在</returns>
        public bool ExistProc(string procName)
        {
            // The count query comes from BuildParameterName; as with the other checks, errors read
            // as absent.
            string sql = _sqlAdapter.BuildParameterName(procName);
            int count = ExecuteScalar<int>(sql);
            return count > 0;
        }

        #endregion;

        #region 列操作

        /// <summary>
        /// 获取表列结构
        /// </summary>
        /// <param name="tableOrView">表或视图名</param>
        /// <returns>表结构</returns>
        public DataTable GetColumns(string tableOrView)
        {
            // GetFields reads the rows of this table by column name (Field_Name, Field_Type,
            // Default_Value, Primary_Key and others), so the adapter's query must return those
            // names. A failed query gives an empty table.
            var sql = _sqlAdapter.BuildDeleteSql(tableOrView);
            var dt = GetDataTable(sql);
            return dt;
        }

        /// <summary>
        /// 判断列是否存在
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnName">列名</param>
        /// <returns>列是否存在</returns>
        public bool ExistColumn(string tableName, string columnName)
        {
            // A count above 0 means the column exists; any error gives 0 and so false.
            var sql = _sqlAdapter.BuildDeleteWhereSql(tableName, columnName);
            int count = ExecuteScalar<int>(sql);
            return count > 0;
        }

        /// <summary>
        /// 判断是否存在自增列
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnName">列名</param>
        public bool ExistIdentity(string tableName, string columnName)
        {
            // Same pattern as ExistColumn, with the query from BuildExistsWhereSql.
            var sql = _sqlAdapter.BuildExistsWhereSql(tableName, columnName);
            int count = ExecuteScalar<int>(sql);
            return count > 0;
        }

        /// <summary>
        /// Each entry lists tables in TabName and columns in Name, both comma-separated, and every
        /// table is paired with every column: TabName 'A,B' with Name 'x,y' gives four checks. A
        /// column is added only when its table exists and the column does not. num counts adds that
        /// did not throw, whatever row count Execute reported.
        /// </summary>
        public int AddColumn(List<ColumnInfo2> tableList, DateTime verDate)
        {
            int num = 0;
            if (tableList.Count > 0)
            {
                // One connection object serves all statements. It is never opened here, so Dapper
                // opens and closes it around each call.
                var conn = dbConnection;
                try
                {
                    foreach (var table in tableList)
                    {
                        var oldNames = StringHelpers.SplitNonEmpty(table.TabName, ",");
                        // Split once per entry: Name is overwritten below with one column.
                        var newNames = StringHelpers.SplitNonEmpty(table.Name, ",");
                        foreach (var one in oldNames)
                        {
                            string tableName = one.Replace("\r", string.Empty).Trim();
                            string sql;
                            int count;
                            foreach (var two in newNames)
                            {
                                sql = string.Empty;
                                string columnName = two.Replace("\r", string.Empty).Trim();
                                try
                                {
                                    sql = _sqlAdapter.BuildCheckSql(tableName);
                                    count = conn.ExecuteScalar<int>(sql);
                                    if (count > 0)
                                    {
                                        sql = _sqlAdapter.BuildDeleteWhereSql(tableName, columnName);
                                        count = conn.ExecuteScalar<int>(sql);
                                        if (count == 0)
                                        {
                                            // The entry itself serves as the column definition, so
                                            // its Name is overwritten with the single column
                                            // before the SQL is built. After the loop, the
                                            // caller's entry holds the last column that was added.
                                            table.Name = columnName;
                                            sql = _sqlAdapter.BuildAddColumnSql(tableName, table);
                                            count = conn.Execute(sql);
                                            if (count > 0)
                                            {
                                                LogHelper.Debug("添加表列: {0}:{1}", tableName,
                                                    columnName);
                                            }
                                            num++;
                                        }
                                        else
                                        {
                                            LogHelper.Debug("表列已存在: {0}:{1}", tableName, columnName);
                                        }
                                    }
                                    else
                                    {
                                        LogHelper.Debug("表{0}不存在：", tableName);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The failure is logged with the table, the column and the SQL
                                    // in progress, and the loop moves on to the next column.
                                    LogHelper.Error("添加表列", tableName, columnName, sql, ex);
                                }
                            }
                        }
                    }
                }
                finally
                {
                    conn?.Dispose();
                }
            }
            else
            {
                LogHelper.Debug("没有找到配置文件");
            }

            return num;
        }

        /// <summary>
        /// 添加列
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="column">列</param>
        public bool AddColumn(string tableName, IColumnDefinition column)
        {
            // Runs inside the open transaction when there is one and gives false on any failure.
            try
            {
                string sql = _sqlAdapter.BuildAddColumnSql(tableName, column);
                return ExecuteSql(sql);
            }
            catch (Exception ex)
            {
                LogHelper.Error("添加表列", ex);
            }
            return false;
        }

        /// <summary>
        /// 删除列
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnName">列名</param>
        public bool DropColumn(string tableName, string columnName)
        {
            try
            {
                // For SqlDialect the table is rebuilt without the column. AlterColumnBySqlite
                // matches on Description, so the temporary mapping carries the name in both Name
                // and Description.
                var tag = _sqlAdapter is SqlDialect;
                if (tag)
                {
                    return AlterColumnBySqlite(tableName, new ColumnMapping { Name = columnName, Description = columnName }, true);
                }
                string sql = _sqlAdapter.BuildDropColumnSql(tableName, columnName);
                return ExecuteSql(sql);
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除表列", ex);
            }

            return false;
        }

        /// <summary>
        /// 修改列
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="column">列</param>
        public bool AlterColumn(string tableName, ColumnMapping column)
        {
            try
            {
                // For SqlDialect the table is rebuilt with the new definition placed first; other
                // dialects run BuildAlterColumnSql.
                bool tag = _sqlAdapter is SqlDialect;
                if (tag)
                {
                    return AlterColumnBySqlite(tableName, column, false);
                }
                string sql = _sqlAdapter.BuildAlterColumnSql(tableName, column);
                return ExecuteSql(sql);
            }
            catch (Exception ex)
            {
                LogHelper.Error("修改表列", ex);
            }

            return false;
        }

        #endregion 列操作;
        /// <summary>
        /// 拷贝表结构
        /// </summary>
        /// <param name="srcTable">源表</param>
        /// <param name="dstTable">目标表</param>
        /// <returns>拷贝结果</returns>
        private bool CopyTableBySqlite(string srcTable, string dstTable)
        {

            try
            {
                // Creates dstTable from srcTable's column list without copying rows. The
                // ExecuteSql result is not checked, so this returns true even when the CREATE
                // failed and ExecuteSql only logged it.
                var fieldlist = GetFields(srcTable);
                var createsql = _sqlAdapter.BuildCreateTableSql(dstTable, fieldlist);
                ExecuteSql(createsql);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("拷贝表", ex);
            }

            return false;

        }

        /// <summary>
        /// 删除列或修改列
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="column">列</param>
        /// <param name="isDrop">true删除列，false修改列</param>
        /// <returns>结果是否成功</returns>
        private bool AlterColumnBySqlite(string tableName, ColumnMapping column, bool isDrop = false)
        {
            try
            {

                // Rebuilds the table in four steps: rename it to tableName_bak, create tableName
                // from the edited field list, copy the rows back by their Description names, and
                // drop the backup. Example: dropping age from t runs ALTER TABLE t RENAME TO
                // t_bak;, the new CREATE without age, insert into t (...) select ... from t_bak;,
                // and then the drop.
                var fieldlist = GetFields(tableName);
                // For Local, Name holds "field type" and Description the bare field name.
                fieldlist.RemoveAll(p => p.Description == column.Name);
                if (isDrop == false)
                {
                    // The caller's mapping is changed in place: Description takes Name so that the
                    // copy statement lists the column.
                    column.Description = column.Name;
                    fieldlist.Insert(0, column);
                }

                string sql1 = "ALTER TABLE " + tableName + " RENAME TO " + tableName + "_bak;";
                var createsql = _sqlAdapter.BuildCreateTableSql(tableName, fieldlist);
                // The same Description list serves as both target and source columns, so each name
                // must exist in the backup as well as in the new table.
                var fs = string.Join(",", fieldlist.Select(p => p.Description));
                string sql2 = "insert into " + tableName + " (" + fs + ") select " + fs + " from " + tableName + "_bak;";
                var dropsql = _sqlAdapter.BuildIndexSql(tableName + "_bak");
                // A failed step stops the rebuild and keeps the _bak table with its rows.
                if (!ExecuteSql(sql1) || !ExecuteSql(createsql) || !ExecuteSql(sql2))
                    return false;
                return ExecuteSql(dropsql);
            }
            catch (Exception ex)
            {
                LogHelper.Error("修改结构", ex);
            }

            return false;

        }

        /// <summary>
        /// Maps each GetColumns row to a ColumnMapping; an empty or failed query gives an empty
        /// list. Local rows put the name and raw type text together in Name with Type None, while
        /// other databases fill Type, Length, Precision and AutoIncrement separately.
        /// </summary>
        private List<IColumnDefinition> GetFields(string tableName)
        {
            List<IColumnDefinition> columns = new List<IColumnDefinition>();
            var dt = GetColumns(tableName);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    var column = new ColumnMapping();
                    if (_dbset.Type == DatabaseType.Local)
                    {
                        column.Name = row["Field_Name"].ToString() + " " + row["Field_Type"].ToString();
                        column.Type = ColumnType.None;
                        column.Description = row["Field_Name"].ToString();
                        column.NotNull = ConversionExtensions.ToBool(row["AllowNull"]);
                        // Local copies a default only when the cell is non-empty. The other branch
                        // copies it always, so a DBNull cell becomes an empty string there.
                        if (!ConversionExtensions.IsNullOrEmpty(row["Default_Value"]))
                        {
                            column.DefaultValue = row["Default_Value"].ToString();
                        }
                        column.IsPk = ConversionExtensions.ToBool(row["Primary_Key"]);
                    }
                    else
                    {
                        column.Name = row["Field_Name"].ToString();
                        column.Type = GetColumnType(row["Field_Type"].ToString());
                        column.Length = BaseTypeExt.ToInt32(row["Field_Length"]);
                        column.Precision = BaseTypeExt.ToInt32(row["Field_Precision"]);
                        column.AutoIncrement = ConversionExtensions.ToBool(row["Auto_Increment"]);
                        column.IsPk = ConversionExtensions.ToBool(row["Primary_Key"]);
                        column.Description = row["Field_Description"].ToString();
                        column.NotNull = ConversionExtensions.ToBool(row["NotNull"]);
                        column.DefaultValue = row["Default_Value"].ToString();
                    }
                    columns.Add(column);
                }
            }
            return columns;
        }

        /// <summary>
        /// Exact, case-sensitive match on the type text: 'nvarchar' maps to Nvarchar, but
        /// 'NVARCHAR' or 'nvarchar(50)' fall to None.
        /// </summary>
        private ColumnType GetColumnType(string dataType)
        {
            switch (dataType)
            {
                case "varchar":
                    return ColumnType.Varchar;

                case "nvarchar":
                    return ColumnType.Nvarchar;

                case "bit":
                    return ColumnType.Bit;

                case "int":
                    return ColumnType.Int;

                case "bigint":
                    return ColumnType.Bigint;

                case "datetime":
                    return ColumnType.DateTime;

                case "decimal":
                    return ColumnType.Decimal;

                default:
                    return ColumnType.None;
            }
        }




        /// <summary>
        /// Convenience method to return a Poco class instance from the specific type
        /// </summary>
        public EntityMap GetPoco(Type type)
        {
            // Throws a plain Exception when the type has no mapping; callers either catch it in
            // their own handler or let it reach their caller.
            var poco = EntityMap.GetForType(type);
            if (poco == null)
            {
                throw new Exception("无法找到映射对象");
            }
            return poco;
        }

        public EntityMap GetPoco(object obj, string pkName)
        {
            var poco = EntityMap.FromObject(obj, pkName);
            if (poco == null)
            {
                throw new Exception("无法找到映射对象");
            }
            return poco;
        }

        /// <summary>
        /// Return Yes if any row exists
        /// </summary>
        public bool Exists<T>(string sql, params object[] args)
        {
            // Only the leading WHERE keyword is cut off, because the adapter's text supplies the
            // rest: 'WHERE Id=@0' becomes ' Id=@0'. BuildTruncateSql returns a format string whose
            // {0} receives the suffixed table name and {1} the condition. A nonzero scalar means a
            // row exists, and a failed query gives 0, so false.
            var poco = this.GetPoco(typeof(T));
            if (sql.TrimStart().StartsWith("WHERE", StringComparison.OrdinalIgnoreCase))
            {
                sql = sql.TrimStart().Substring(5);
            }

            return ExecuteScalar<int>(string.Format(_sqlAdapter.BuildTruncateSql(), _sqlAdapter.BuildAliasSql(poco.Table.TableName, _dbset.DbTableSuffix), sql), args) != 0;
        }

        /// <summary>
        /// Return Yes if the record with the specified key exists
        /// </summary>
        public bool Exists<T>(object keyValue)
        {
            var poco = this.GetPoco(typeof(T));
            // Builds WHERE with the quoted key name equal to @0 and passes the key as args[0],
            // which GetParams binds to the numeric placeholder.
            return this.Exists<T>(string.Format("WHERE {0}=@0", _sqlAdapter.QuoteIdentifier(poco.Table.PkName)), keyValue);
        }

        /// <summary>
        /// 执行SQL
        /// </summary>
        public T ExecuteScalar<T>(string sql, params object[] args)
        {
            // Always opens its own connection, even while a transaction is open. Arguments are
            // bound only when present, and a null args array fails inside the try and gives
            // default(T).
            try
            {
                object val;
                using (var conn = dbConnection)
                {
                    conn.Open();
                    if (args.Length > 0)
                    {
                        var parameters = GetParams(sql, args);
                        val = conn.ExecuteScalar<T>(sql, parameters);
                    }
                    else
                    {
                        val = conn.ExecuteScalar<T>(sql);
                    }

                    // For a Nullable target, NULL or DBNull returns null; otherwise the value is
                    // converted to T or to its underlying type. Example: T = int? with a NULL
                    // result gives null, and T = long with a boxed long gives that long.
                    Type u = Nullable.GetUnderlyingType(typeof(T));
                    if (u != null && (val == null || val == DBNull.Value))
                        return default(T);

                    return (T)Convert.ChangeType(val, u == null ? typeof(T) : u);
                }
            }
            catch (Exception ex)
            {
                // Any failure, a conversion error included, is logged and gives default(T), which
                // is 0 for the count checks above.
                LogHelper.Error("executeScalar", sql, ex);
                return default(T);
            }
        }

        public T ExecuteScalar<T>(QueryBuilder2 sql)
        {
            var val = this.ExecuteScalar<T>(sql.GetSql(), sql.GetArguments());
            return val;
        }

        public int Execute(QueryBuilder2 sql)
        {
            return this.Execute(sql.GetSql(), sql.GetArguments());
        }

        /// <summary>
        /// 执行SQL
        /// </summary>
        public int Execute(string sql, params object[] args)
        {
            try
            {
                // Returns the number of rows affected, or -1 after a logged failure. Without a
                // transaction a fresh connection is used; with one, the statement joins
                // dbTransaction on its connection. A null or empty args array runs the SQL without
                // parameters.
                int ret = 0;
                if (dbTransaction == null)
                {
                    using (var conn = dbConnection)
                    {
                        if (args != null && args.Length > 0)
                        {
                            var parameters = GetParams(sql, args);
                            ret = conn.Execute(sql, parameters);
                        }
                        else
                        {
                            ret = conn.Execute(sql);
                        }
                        return ret;
                    }
                }
                else
                {
                    if (args != null && args.Length > 0)
                    {
                        var parameters = GetParams(sql, args);
                        ret = dbTransaction.Connection.Execute(sql, parameters, dbTransaction);
                    }
                    else
                    {
                        ret = dbTransaction.Connection.Execute(sql, transaction: dbTransaction);
                    }
                    return ret;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("ExecuteScalar", sql, ex);
                return -1;
            }
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql">sql</param>
        /// <returns>是否成功</returns>
        public bool ExecuteSql(string sql)
        {
            try
            {
                // Routes through the transaction the same way as Execute, but reports success as
                // true and drops the affected count.
                if (dbTransaction == null)
                {
                    using (var conn = dbConnection)
                    {
                        conn.Execute(sql);
                        return true;
                    }
                }
                else
                {
                    dbTransaction.Connection.Execute(sql, transaction: dbTransaction);
                }

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("执行SQL", sql, ex);
            }

            return false;
        }

        public int ExecuteBySql(string sql, object args)
        {
            try
            {
                // Takes a Dapper parameter object rather than positional args. A failure gives -1
                // and logs the SQL, the message and the args serialized with the date format
                // shown.
                if (dbTransaction == null)
                {
                    using (var conn = dbConnection)
                    {
                        return conn.Execute(sql, args);
                    }
                }

                return dbTransaction.Connection.Execute(sql, args, dbTransaction);
            }
            catch (Exception ex)
            {
                LogHelper.Error(sql + "," + ex.Message + "," + args?.SerializeObject(false, "yyyy-MM-dd HH:mm:ss"));
                return -1;
            }
        }

        public int ExecuteByTrans(string sql, object args)
        {
            // Runs one statement in its own transaction on a fresh connection, independent of
            // dbTransaction. -1 is returned unless Execute completes. A failure triggers Rollback
            // and a log entry, and a Rollback that throws is logged by the outer catch.
            var result = -1;
            IDbTransaction trans = null;
            try
            {
                using (var conn = dbConnection)
                {
                    conn.Open();
                    try
                    {
                        // trans stays null if BeginTransaction itself throws, which is why the
                        // Rollback below is guarded.
                        trans = conn.BeginTransaction();
                        result = conn.Execute(sql, args, trans);
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        if (trans != null)
                        {
                            trans.Rollback();
                        }

                        LogHelper.Error("事务：" + sql + "," + args?.SerializeObject(false, "yyyy-MM-dd HH:mm:ss") + "," + ex.Message);
                    }
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("事务：" + sql + "," + args?.SerializeObject(false, "yyyy-MM-dd HH:mm:ss") + "," + ex.Message);
            }
            return result;
        }

        #endregion 数据库方法

        #region 操作数据库

        public int Insert(Dictionary<string, object> dict, string tableName, string pkName, bool autoIncrement = false)
        {
            // Requires a non-empty dictionary, a table name and a key name. The cache key joins
            // the dictionary keys in enumeration order with the table and key names: keys Name and
            // Age on table User with key Id give InsertDict_Name,Age_User_Id.
            if (dict.Count == 0)
                throw new ArgumentNullException("字典为空");

            if (string.IsNullOrEmpty(tableName))
                throw new ArgumentNullException("表名");

            if (string.IsNullOrEmpty(pkName))
                throw new ArgumentNullException("主键名");

            var sql_key = $"InsertDict_{string.Join(",", dict.Keys)}_{tableName}_{pkName}";
            // Inside the factory, an auto-increment key is removed from the caller's dictionary,
            // so the column list leaves it out. With parameter prefix p, keys Name and Age give
            // the two quoted column names and VALUES (pName,pAge).
            var sql = _cache.GetOrAdd(sql_key, () => {
                if (autoIncrement)
                {
                    dict.Remove(pkName);
                }
                var prefix = _sqlAdapter.GetParameterSymbol();
                // tableName is reassigned inside the lambda, after the cache key was already
                // formed from the raw name.
                tableName = _sqlAdapter.BuildAliasSql(tableName, _dbset.DbTableSuffix);
                var columns = string.Join(",", dict.Select(p => _sqlAdapter.QuoteIdentifier(p.Key)));
                var variables = string.Join(",", dict.Select(p => prefix + p.Key));
                return $"INSERT INTO {tableName} ({columns}) VALUES ({variables})";
            });
            // Parameters are added under the bare key names, and Dapper matches them to the
            // prefixed placeholders.
            var parameters = new DynamicParameters();
            foreach (var kvp in dict)
            {
                parameters.Add(kvp.Key, kvp.Value);
            }
            return ExecuteBySql(sql, parameters);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="poco">POCO对象</param>
        public int Insert(string tableName, object poco)
        {
            if (string.IsNullOrEmpty(tableName))
                throw new ArgumentNullException("表名");

            if (poco == null)
                throw new ArgumentNullException("POCO");

            // With no mapping for the type, the key name passed on is null and auto-increment is
            // false, so no column is left out for being the key.
            var pd = EntityMap.GetForType(poco.GetType());
            return ExecuteInsert(tableName, pd?.Table.PkName, pd != null && pd.Table.AutoIncrement, poco);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="pkName">POCO对象主键名</param>
        /// <param name="poco">POCO对象</param>
        public int Insert(string tableName, string pkName, object poco)
        {

            if (string.IsNullOrEmpty(tableName))
                throw new ArgumentNullException("表名");

            if (string.IsNullOrEmpty(pkName))
                throw new ArgumentNullException("主键名");

            if (poco == null)
                throw new ArgumentNullException("POCO");

            var type = poco.GetType();
            var data = EntityMap.GetForType(poco.GetType());
            // && binds tighter than ||, so auto-increment is assumed when there is no mapping,
            // when the mapping says so, or when the type name contains AnonType and no property
            // matches pkName ignoring case. Example: with no mapping found, autoIncrement is true
            // whatever the object holds.
            var autoIncrement = (data == null || data.Table.AutoIncrement || type.Name.Contains("AnonType") &&
                !type.GetProperties().Any(p => p.Name.Equals(pkName, StringComparison.OrdinalIgnoreCase)));
            return ExecuteInsert(tableName, pkName, autoIncrement, poco);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="pkName">POCO对象主键</param>
        /// <param name="autoIncrement">主键是否自增</param>
        /// <param name="poco">POCO对象</param>
        public int Insert(string tableName, string pkName, bool autoIncrement, object poco)
        {
            if (string.IsNullOrEmpty(tableName))
                throw new ArgumentNullException("表名");

            if (string.IsNullOrEmpty(pkName))
                throw new ArgumentNullException("主键名");

            if (poco == null)
                throw new ArgumentNullException("POCO");

            return ExecuteInsert(tableName, pkName, autoIncrement, poco);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="poco">POCO对象</param>
        public int Insert(object poco)
        {
            if (poco == null)
                throw new ArgumentNullException("POCO");

            var pd = EntityMap.GetForType(poco.GetType());
            // Table, key and auto-increment flag all come from the type's mapping, which must
            // exist.
            return ExecuteInsert(pd.Table.TableName, pd.Table.PkName, pd.Table.AutoIncrement, poco);
        }

        private int ExecuteInsert(string tableName, string pkName, bool autoIncrement, object poco)
        {
            var sql = string.Empty;
            DynamicParameters parameters = null;
            try
            {
                // SQL and parameters come from the same FromObject mapping. InsertParams also adds
                // the key value when it is non-null, even if the statement leaves the key column
                // out. Returns rows affected, or 0 after a logged failure.
                sql = InsertSql(poco, tableName, pkName, autoIncrement);
                parameters = InsertParams(poco, pkName, null, null);

                if (this.dbTransaction == null)
                {
                    using (var conn = this.dbConnection)
                    {
                        var n = conn.Execute(sql, parameters);
                        return n;
                    }
                }
                else
                {
                    var n = dbTransaction.Connection.Execute(sql, parameters, transaction: dbTransaction);
                    return n;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("执行插入", sql, JsonExt.SerializeObject(parameters), ex);
            }

            return 0;
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="entitys">实体对象</param>
        /// <returns>影响的行数</returns>
        public int Insert<T>(List<T> entitys, string tableName = "") where T : class
        {
            try
            {
                // Uses one cached INSERT per element type and table; an empty tableName falls back
                // to the mapped table. Dapper runs the statement once per list item and returns
                // the summed row count, joining dbTransaction when one is open.
                string sql = this.InsertSql<T>(tableName);
                if (dbTransaction != null)
                {
                    return dbTransaction.Connection.Execute(sql, entitys, dbTransaction);
                }
                using (var conn = dbConnection)
                {
                    return conn.Execute(sql, entitys);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量插入", ex);
            }

            return 0;
        }

        /// <summary>
        /// Builds UPDATE table SET f=pf,... WHERE w=pw AND ... from the two dictionaries; pkName is
        /// not checked and may be null.
        /// </summary>
        public int Update(Dictionary<string, object> fields, Dictionary<string, object> wheres, string tableName, string pkName)
        {
            if (fields.Count == 0)
                throw new ArgumentNullException("字段字典");

            if (wheres.Count == 0)
                throw new ArgumentNullException("WHERE");

            if (string.IsNullOrEmpty(tableName))
                throw new ArgumentNullException("表名");

            // Cached by table and by both key lists in enumeration order; the values never enter
            // the text.
            var sql_key = $"UpdateDict_{tableName}_{string.Join(",", fields.Keys)}_{string.Join(",", wheres.Keys)}";
            var sql = _cache.GetOrAdd(sql_key, () => {
                var userPlaceHolder = _sqlAdapter.GetParameterSymbol();
                tableName = _sqlAdapter.BuildAliasSql(tableName, _dbset.DbTableSuffix);
                var sets = string.Join(",", fields.Select(p => _sqlAdapter.QuoteIdentifier(p.Key) + "=" + userPlaceHolder + p.Key));
                var where = string.Join(" AND ", wheres.Select(p => _sqlAdapter.QuoteIdentifier(p.Key) + "=" + userPlaceHolder + p.Key));
                return $"UPDATE {tableName} SET {sets} WHERE {where}";
            });

            var parameters = new DynamicParameters();

            foreach (var kvp in fields)
            {
                // A field whose key equals pkName gets no value here: its SET placeholder has the
                // same name as the WHERE entry, so it binds to the WHERE value. Example: fields
                // {Id:7, Name:'a'} and wheres {Id:3} give SET Id=pId,Name=pName WHERE Id=pId, with
                // Id bound to 3.
                if (kvp.Key == pkName)
                    continue;
                parameters.Add(kvp.Key, kvp.Value);
            }

            foreach (var kvp in wheres)
            {
                parameters.Add(kvp.Key, kvp.Value);
            }
            return ExecuteBySql(sql, parameters);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="pkName">POCO对象主键名</param>
        /// <param name="poco">POCO对象</param>
        /// <returns>影响的行数</returns>
        public int Update(string tableName, string pkName, object poco, object keyValue, ICollection<string> columns)
        {
            if (string.IsNullOrEmpty(tableName))
                throw new ArgumentNullException("表名");

            if (string.IsNullOrEmpty(pkName))
                throw new ArgumentNullException("主键名");

            if (poco == null)
                throw new ArgumentNullException("POCO");

            return ExecuteUpdate(tableName, pkName, poco, keyValue, columns);
        }

        public int Update(string tableName, string pkName, object poco, ICollection<string> columns = null)
        {
            if (string.IsNullOrEmpty(tableName))
                throw new ArgumentNullException("表名");

            if (string.IsNullOrEmpty(pkName))
                throw new ArgumentNullException("主键名");

            if (poco == null)
                throw new ArgumentNullException("POCO");

            return ExecuteUpdate(tableName, pkName, poco, null, columns);
        }

        public int Update<T>(object poco, ICollection<string> columns = null) where T : class
        {
            var pd = EntityMap.GetForType(typeof(T));
            return ExecuteUpdate(pd.Table.TableName, pd.Table.PkName, poco, null, columns);
        }

        public int Update(object poco, object keyValue, ICollection<string> columns = null)
        {
            if (poco == null)
                throw new ArgumentNullException("POCO");

            var pd = EntityMap.GetForType(poco.GetType());
            // keyValue, when given, replaces the object's own key value in the WHERE binding.
            return ExecuteUpdate(pd.Table.TableName, pd.Table.PkName, poco, keyValue, columns);
        }

        private int ExecuteUpdate(string tableName, string pkName, object poco, object keyValue, ICollection<string> columns)
        {
            var sql = string.Empty;
            try
            {
                // Text and parameters are built from the same columns list. A name missing from
                // the mapping throws ArgumentException in FindColumn, which is logged here and
                // gives 0.
                sql = UpdateSql(poco, tableName, pkName, columns);
                var parameters = UpdateParams(poco, pkName, keyValue, columns);

                if (dbTransaction == null)
                {
                    using (var conn = dbConnection)
                    {
                        var ret = conn.Execute(sql, parameters);

                        return ret;
                    }
                }
                else
                {
                    return dbTransaction.Connection.Execute(sql, parameters, dbTransaction);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("执行更新", sql, keyValue, ex);
            }

            return 0;
        }

        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="sql">更新语句</param>
        public int Update<T>(string sql, params object[] args) where T : class
        {
            // T plays no part in the statement, which runs as given through Execute.
            if (string.IsNullOrEmpty(sql))
                throw new ArgumentNullException("更新语句");

            return this.Execute(sql, args);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="sql">ISql对象</param>
        public int Update<T>(QueryBuilder2 sql) where T : class
        {
            var temp = sql.GetSql();
            // Only the exact uppercase 'UPDATE ' is recognised. Otherwise the mapped table name,
            // not passed through BuildAliasSql, is put in front: 'SET A=@0 WHERE Id=@1' on table
            // Users becomes 'UPDATE Users SET A=@0 WHERE Id=@1'.
            if (temp.IndexOf("UPDATE ") == -1)
            {
                var pd = GetPoco(typeof(T));
                temp = $"UPDATE {pd.Table.TableName} {sql.GetSql()}";
            }

            return this.Update<T>(temp, sql.GetArguments());
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        public int Delete<T>(T entity) where T : class
        {
            try
            {
                // The WHERE tests only the key, while GetParams binds every mapped column, the key
                // among them.
                string sql = DeleteSql(entity, null);
                var parameters = GetParams(entity);

                if (dbTransaction == null)
                {
                    using (var conn = dbConnection)
                    {
                        return conn.Execute(sql, parameters);
                    }
                }
                else
                {
                    int res = dbTransaction.Connection.Execute(sql, parameters, dbTransaction);

                    return res;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除数据", ex);
            }
            return 0;
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="entitys">实体对象</param>
        public int Delete<T>(List<T> entitys, string tableName = "") where T : class
        {
            try
            {
                // Deletes each item by its key with one cached statement per element type and
                // table; the key column is not quoted in this text.
                string sql = this.DeleteSql<T>(tableName);
                if (dbTransaction != null)
                {
                    return dbTransaction.Connection.Execute(sql, entitys, dbTransaction);
                }
                using (var conn = dbConnection)
                {
                    return conn.Execute(sql, entitys);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量删除", ex);
            }

            return 0;
        }

        public int Delete<T>(object keyValue) where T : class
        {
            var pd = this.GetPoco(typeof(T));
            // Table and key names go in raw, neither quoted nor passed through BuildAliasSql, and
            // the key binds to @0 through Execute's positional args.
            var sql = $"DELETE FROM {pd.Table.TableName} WHERE {pd.Table.PkName}=@0";
            return this.Execute(sql, keyValue);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="args">参数</param>
        /// <returns>被影响的行数</returns>
        public int Delete<T>(string sql, params object[] args) where T : class
        {
            if (string.IsNullOrEmpty(sql))
                throw new ArgumentNullException("sql语句");
            // The caller's text, after TrimLeadingKeyword, is appended to DELETE FROM and the
            // mapped table name.
            var sqlstr = QueryBuilder2.TrimLeadingKeyword(sql);

            var pd = this.GetPoco(typeof(T));
            var command = $"DELETE FROM {pd.Table.TableName} {sqlstr}";
            return this.Execute(command, args);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="sql">ISql对象</param>
        /// <returns>被影响的行数</returns>
        public int Delete<T>(QueryBuilder2 sql) where T : class
        {
            return this.Delete<T>(sql.GetSql(), sql.GetArguments());
        }

        public T FirstOrDefault<T>(string sql, params object[] args)
        {
            // All matching rows are fetched before the first is taken. After a failure Query
            // returns null, and LINQ's FirstOrDefault then throws ArgumentNullException.
            return Query<T>(sql, args).FirstOrDefault();
        }

        public T FirstOrDefault<T>(QueryBuilder2 sql)
        {
            return Query<T>(sql).FirstOrDefault();
        }

        public IEnumerable<T> Query<T>(string sql, params object[] args)
        {
            try
            {
                // Ignores dbTransaction and always reads on a fresh connection. AddSelectClause
                // completes the text first, and GetParams binds args against that completed text.
                // Dapper buffers the rows by default, so the returned sequence stays usable after
                // the connection is disposed.
                using (var conn = dbConnection)
                {
                    sql = AddSelectClause<T>(sql);
                    if (args != null && args.Length > 0)
                    {
                        var parameters = GetParams(sql, args);
                        return conn.Query<T>(sql, parameters);
                    }
                    else
                    {
                        return conn.Query<T>(sql);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("查询", ex);
            }

            // A null result, not an empty sequence, signals a failure.
            return null;
        }

        /// <summary>
        /// 执行sql语句
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public int DapperExecute(string sql, object param = null)
        {
            // These Dapper wrappers ignore any open transaction, use a fresh connection per call
            // and pass the caller's parameter object straight through; here a logged failure
            // becomes -1.
            int res = -1;
            try
            {
                using (var sqlConn = dbConnection)
                {
                    res = sqlConn.Execute(sql, param);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("执行失败" + ex.Message);
            }

            return res;
        }

        /// <summary>
        /// 获取某一列
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="sql">sql语句</param>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public TResult DapperExecuteScalar<TResult>(string sql, object param = null)
        {
            // A failure gives default(TResult), the same value a NULL scalar gives.
            TResult res = default(TResult);
            try
            {
                using (var sqlConn = dbConnection)
                {
                    res = sqlConn.ExecuteScalar<TResult>(sql, param);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("执行失败" + ex.Message);
            }

            return res;
        }

        /// <summary>
        /// 查询语句
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql">sql语句</param>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public IEnumerable<T> DapperQuery<T>(string sql, object param = null)
        {
            // Starts as an empty list, so a failure returns an empty sequence rather than null,
            // unlike Query.
            IEnumerable<T> res = new List<T>();
            try
            {
                using (var sqlConn = dbConnection)
                {
                    res = sqlConn.Query<T>(sql, param);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("查询失败" + ex.Message);
            }

            return res;
        }

        /// <summary>
        /// 查询语句返回第一个
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql">sql语句</param>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public T DapperQueryFirstOrDefault<T>(string sql, object param = null)
        {
            // default(T) comes back both when no row matches and when the query fails.
            T res = default(T);
            try
            {
                using (var sqlConn = dbConnection)
                {
                    res = sqlConn.QueryFirstOrDefault<T>(sql, param);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("查询失败" + ex.Message);
            }

            return res;
        }

        public IEnumerable<T> Query<T>(QueryBuilder2 sql)
        {
            return Query<T>(sql.GetSql(), sql.GetArguments());
        }

        /// <summary>
        /// 查询记录集合
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="args">参数</param>
        /// <returns>IEnumerable对象</returns>
        public List<T> Fetch<T>(string sql, params object[] args)
        {
            // Turns Query's rows into a list; a failed query makes ToList throw
            // ArgumentNullException.
            return Query<T>(sql, args).ToList();
        }

        /// <summary>
        /// 查询记录集合
        /// </summary>
        /// <param name="sql">ISql对象</param>
        /// <returns>IEnumerable对象</returns>
        public List<T> Fetch<T>(QueryBuilder2 sql)
        {
            return this.Fetch<T>(sql.GetSql(), sql.GetArguments());
        }

        /// <summary>
        /// 分页查询记录集合
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="itemsPerPage">每页的数量</param>
        /// <param name="sql">ISql对象</param>
        /// <returns>IEnumerable对象</returns>
        public PagedResult<T> Page<T>(long page, long itemsPerPage, QueryBuilder2 sql) where T : new()
        {
            return Page<T>(page, itemsPerPage, sql.GetSql(), sql.GetArguments());
        }

        /// <summary>
        /// 分页查询记录集合
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="itemsPerPage">每页的数量</param>
        /// <param name="sql">SQL语句</param>
        /// <param name="args">参数</param>
        /// <returns>IEnumerable对象</returns>
        public PagedResult<T> Page<T>(long page, long itemsPerPage, string sql, params object[] args) where T : new()
        {
            // Page numbers start at 1: page 3 with 20 per page skips 40 rows and takes 20. args is
            // passed by reference because BuildPagingSql may change it, and the possibly changed
            // array is then used for both the count and the page query.
            BuildPageQueries<T>((page - 1) * itemsPerPage, itemsPerPage, sql, ref args, out var sqlCount, out var sqlPage);
            return Page<T>(page, itemsPerPage, sqlCount, args, sqlPage, args);
        }

        /// <summary>
        /// 获取datatable数据
        /// </summary>
        /// <param name="sql">ISql对象</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(QueryBuilder2 sql)
        {
            return GetDataTable(sql.GetSql(), sql.GetArguments());
        }

        /// <summary>
        /// 获取datatable数据
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="args">参数</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(string sql, params object[] args)
        {
            // Returns an empty table named dtName on failure, so GetFields sees zero rows. Like
            // Query, it reads on a fresh connection even during a transaction.
            DataTable ret = new DataTable("dtName");
            try
            {
                using (var conn = dbConnection)
                {
                    if (args != null && args.Length > 0)
                    {
                        var parameters = GetParams(sql, args);
                        var reader = conn.ExecuteReader(sql, parameters);
                        ret.Load(reader);
                    }
                    else
                    {
                        var reader = conn.ExecuteReader(sql);
                        ret.Load(reader);
                    }
                    return ret;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("GetDataTable", sql, ex);
            }
            return ret;
        }

        /// <summary>
        /// Arrays give their element type, and any generic type gives its first type argument
        /// whether or not it is a collection; other types come back unchanged. Example: User[] and
        /// List&lt;User&gt; give User, while Dictionary&lt;string,User&gt; gives string.
        /// </summary>
        private Type GetEnumerableElementType(Type type, out bool isEnumerable)
        {
            isEnumerable = false;

            if (type.IsArray)
            {
                isEnumerable = true;
                return type.GetElementType();
            }

            if (type.IsGenericType)
            {
                isEnumerable = true;
                return type.GetGenericArguments()[0];
            }

            return type;
        }

        #endregion 操作数据库

        #region 私有方法

        /// <summary>
        /// 构建分页
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="itemsPerPage">每页的数量</param>
        /// <param name="sqlCount">计数SQL语句</param>
        /// <param name="countArgs">计数参数</param>
        /// <param name="sqlPage">分页SQL语句</param>
        /// <param name="pageArgs">分页参数</param>
        /// <returns>Page对象</returns>
        private PagedResult<T> Page<T>(long page, long itemsPerPage, string sqlCount, object[] countArgs, string sqlPage, object[] pageArgs) where T : new()
        {
            // TotalPages rounds up: 45 items at 20 per page give 45/20 = 2 with remainder 5, so 3.
            // itemsPerPage 0 throws DivideByZeroException, and a failed count gives 0 items and 0
            // pages.
            PagedResult<T> result = new PagedResult<T>
            {
                CurrentPage = page,
                ItemsPerPage = itemsPerPage,
                TotalItems = ExecuteScalar<long>(sqlCount, countArgs)
            };
            result.TotalPages = result.TotalItems / itemsPerPage;
            if ((result.TotalItems % itemsPerPage) != 0)
                result.TotalPages++;

            result.Items = Fetch<T>(sqlPage, pageArgs);
            return result;

        }

        /// <summary>
        /// 生成计数语句和分页语句
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="sql"></param>
        /// <param name="args"></param>
        /// <param name="sqlCount"></param>
        /// <param name="sqlPage"></param>
        private void BuildPageQueries<T>(long skip, long take, string sql, ref object[] args, out string sqlCount, out string sqlPage) where T : new()
        {
            // ParseQuery splits the text once; the adapter turns the parts into the paged
            // statement, and FormatParsedQuery turns the same parts into the count statement.
            ConnectionInfo sqlParts = QueryBuilder2.ParseQuery(sql);
            sqlPage = _sqlAdapter.BuildPagingSql(skip, take, sqlParts, ref args);
            sqlCount = QueryBuilder2.FormatParsedQuery(sqlParts);
        }

        /// <summary>
        /// Lists public property names that match a writable column, hold a non-null value and are
        /// not the key. The match is a substring test, so a property called Name also matches a
        /// writable column called UserName.
        /// </summary>
        public List<string> GetColumns(object poco)
        {
            var type = poco.GetType();
            var pd = GetPoco(type);
            List <string> columns= new List<string>();
            var inserts = pd.GetWritableNames().ToArray();
            var properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (var p in properties)
            {
                var count = inserts.Count(_ => _.Contains(p.Name));
                if (count > 0)
                {
                    var val = p.GetValue(poco, null);
                    if (val != null && p.Name != pd.Table.PkName)
                    {
                        columns.Add(p.Name);
                    }
                }
            }
            return columns;
        }

        /// <summary>  
        /// 组织插入语句 
        /// </summary> 
        public string InsertSql<T>(string tableName) where T : class
        {
            // When T is itself generic, its first type argument is mapped instead. The cache key
            // holds the full type name and the table name before aliasing.
            var type = this.GetEnumerableElementType(typeof(T), out var isEnumerable);
            var pd = this.GetPoco(type);
            var ti = pd.Table;

            if (ConversionExtensions.IsBlank(tableName))
                tableName = ti.TableName;

            var cache_key = $"InsertSql_{type.FullName}_{tableName}";
            var sql = _cache.GetOrAdd(
                cache_key, () =>
                {
                    var prefix = _sqlAdapter.GetParameterSymbol();
                    tableName = _sqlAdapter.BuildAliasSql(tableName, _dbset.DbTableSuffix);
                    // Reads as (AutoIncrement and not the key) or not AutoIncrement: every column
                    // is written unless the key is auto-increment, in which case only the key is
                    // left out.
                    var fields = pd.Columns.Values.Where(p => ti.AutoIncrement && p.Name != ti.PkName || !ti.AutoIncrement).ToList();
                    var names = string.Join(",", fields.Select(p => _sqlAdapter.QuoteIdentifier(p.Name)));
                    var variables = string.Join(",", fields.Select(p => prefix + p.Name));
                    return $"INSERT INTO {tableName} ({names}) VALUES ({variables})";
                });
            return sql;
        }


        /// <summary>
        /// 组织插入语句 
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="pkName">表主键</param>
        /// <returns>插入语句</returns>
        private string InsertSql(object poco, string tableName, string pkName, bool autoIncrement)
        {
            var type = poco.GetType();
            // The mapping comes from the object with the given key name. The cache key also holds
            // the autoIncrement flag, so the same type inserted with a different flag gets its own
            // text.
            var pd = EntityMap.FromObject(poco, pkName);
            var cache_key = $"InsertSql_{type.FullName}_{tableName}_{pkName}_{autoIncrement}";
            var sql = _cache.GetOrAdd(
                cache_key, () =>
                {
                    var prefix = _sqlAdapter.GetParameterSymbol();
                    tableName = _sqlAdapter.BuildAliasSql(tableName, _dbset.DbTableSuffix);
                    var properties = pd.Columns.Values.ToArray();
                    var fields = properties.Where(p => autoIncrement && p.Name != pd.Table.PkName || !autoIncrement).ToList();
                    var names = string.Join(",", fields.Select(p => _sqlAdapter.QuoteIdentifier(p.Name)));
                    var variables = string.Join(",", fields.Select(p => prefix + p.Name));
                    return $"INSERT INTO {tableName} ({names}) VALUES ({variables})";
                });
            return sql;
        }


        /// <summary>
        /// 组织更新语句 
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="pkName">表主键</param>
        /// <returns>更新语句</returns>
        public string UpdateSql(object poco, string tableName, string pkName, ICollection<string> columns = null)
        {
            // An empty tableName or pkName falls back to the mapping. The cache key uses the
            // suffixed table name, the key and the column list joined by commas, or * when all
            // columns are used.
            var pd = EntityMap.FromObject(poco, pkName);
            var uprefix = _sqlAdapter.GetParameterSymbol();

            if (string.IsNullOrEmpty(tableName))
            {
                tableName = pd.Table.TableName;
            }
            tableName = _sqlAdapter.BuildAliasSql(tableName, _dbset.DbTableSuffix);

            if (string.IsNullOrEmpty(pkName))
            {
                pkName = pd.Table.PkName;
            }

            var fs = columns?.Count > 0 ? string.Join(",", columns) : "*";
            var cache_key = $"UpdateSql_{tableName}_{pkName}_{fs}";
            var allColumns = pd.Columns.Values.ToArray();
            var sets = _cache.GetOrAdd(cache_key, () =>
            {
                List<ColumnMapping> fields;
                if (columns?.Count > 0)
                {
                    // Each named column must exist in the mapping; FindColumn throws otherwise.
                    fields = columns.Select(p => FindColumn(allColumns, p)).ToList();
                }
                else
                {
                    // Without a list, SET covers every non-key column, plus the key itself when it
                    // is auto-increment, and the WHERE matches the key against its own parameter.
                    // Example: Id (auto-increment) and Name give SET Id=pId,Name=pName WHERE
                    // Id=pId.
                    fields = allColumns.Where(p => p.Name != pd.Table.PkName || p.Name == pd.Table.PkName && pd.Table.AutoIncrement).ToList();
                }

                var setsql = string.Join(",", fields.Select(p =>
                {
                    var n1 = _sqlAdapter.QuoteIdentifier(p.Name);
                    var n2 = uprefix + p.Name;
                    return n1 + "=" + n2;
                }));
                return $"UPDATE {tableName} SET {setsql} WHERE {_sqlAdapter.QuoteIdentifier(pkName)}={uprefix}{pkName}";
            });
            return sets;
        }

        /// <summary>  
        /// 获取删除语句  
        /// </summary>  
        /// <param name="poco">实体对象</param>  
        /// <param name="columns">条件列</param>  
        /// <returns>返回SQL</returns> 
        public string DeleteSql(object poco, ICollection<string> columns = null)
        {
            // The cache key uses the mapped table name and the condition columns, or * when none
            // are given.
            var pd = GetPoco(poco.GetType());
            var ti = pd.Table;
            var tableName = ti.TableName;
            var fs = columns?.Count > 0 ? string.Join(",", columns) : "*";
            var cache_key = $"DeleteSql_{tableName}_{fs}";
            var DicDeleteSql = _cache.GetOrAdd(cache_key, () =>
            {
                var uprefix = _sqlAdapter.GetParameterSymbol();
                tableName = _sqlAdapter.BuildAliasSql(ti.TableName, _dbset.DbTableSuffix);
                var where = _sqlAdapter.QuoteIdentifier(ti.PkName) + "=" + uprefix + ti.PkName;

                if (columns?.Count > 0)
                {
                    where = string.Join(" AND ", columns.Select(p =>
                    {
                        // A null entry in columns is replaced by the key name.
                        var name = p ?? ti.PkName;
                        return _sqlAdapter.QuoteIdentifier(name) + "=" + uprefix + name;
                    }));
                }

                return $"DELETE FROM {tableName} WHERE {where}";
            });
            return DicDeleteSql;
        }

        /// <summary>  
        /// 获取删除语句  
        /// </summary>  
        /// <typeparam name="T">实体模型</typeparam>  
        /// <param name="tableName">表名称</param>  
        /// <returns>返回SQL</returns> 
        public string DeleteSql<T>(string tableName) where T : class
        {
            var type = this.GetEnumerableElementType(typeof(T), out var isEnumerable);
            var pd = this.GetPoco(type);
            var ti = pd.Table;
            if (ConversionExtensions.IsBlank(tableName))
                tableName = ti.TableName;
            var cache_key = $"DeleteSql_{type.FullName}_{tableName}";
            var DicDeleteSql = _cache.GetOrAdd(cache_key, () =>
            {
                var uprefix = _sqlAdapter.GetParameterSymbol();
                tableName = this._sqlAdapter.BuildAliasSql(tableName, _dbset.DbTableSuffix);
                var pkName = pd.Table.PkName;
                return $"DELETE FROM {tableName} WHERE {pkName}={uprefix}{pkName}";
            });
            return DicDeleteSql;
        }

        /// <summary>
        /// 组织查询语句 
        /// </summary>
        /// <typeparam name="T">实体模型</typeparam>
        /// <returns>返回SQL</returns> 
        public string SelectSql<T>() where T : class
        {
            // Selects every mapped column from the suffixed table, cached per element type and
            // table.
            var type = this.GetEnumerableElementType(typeof(T), out var isEnumerable);
            var pd = this.GetPoco(type);
            var tableName = pd.Table.TableName;
            var properties = pd.Columns.Values.ToArray();
            var cache_key = $"SelectSql_{type.FullName}_{tableName}";
            var ret = _cache.GetOrAdd(
                cache_key, () =>
                {
                    tableName = _sqlAdapter.BuildAliasSql(tableName, _dbset.DbTableSuffix);
                    var names = string.Join(",", properties.Select(p => _sqlAdapter.QuoteIdentifier(p.Name)));
                    return $"SELECT {names} FROM {tableName}";
                });

            return ret;
        }

        /// <summary>
        /// 添加查询字段
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <returns></returns>
        public string AddSelectClause<T>(string sql)
        {
            // A leading semicolon marks text to run as written, minus the semicolon. Otherwise,
            // when ClauseBreakPattern does not match, a SELECT of the mapped columns, each
            // prefixed by the suffixed table name, is put in front, adding FROM and the table only
            // when KeywordPattern does not match either. For a T with no mapping GetPoco throws,
            // which Query logs and turns into null.
            if (sql.StartsWith(";"))
            {
                sql = sql.Substring(1);
            }
            else if (!QueryBuilder2.ClauseBreakPattern.IsMatch(sql))
            {
                var pd = GetPoco(GetEnumerableElementType(typeof(T), out _));

                var tableName = _sqlAdapter.BuildAliasSql(pd.Table.TableName, _dbset.DbTableSuffix);
                var cols = pd.Columns.Count != 0 ? string.Join(",", pd.ColumnNames.Select(p => $"{tableName}.{_sqlAdapter.QuoteIdentifier(p)}").ToArray()) : "*";
                if (!QueryBuilder2.KeywordPattern.IsMatch(sql))
                    sql = string.Format("SELECT {0} FROM {1} {2}", cols, tableName, sql);
                else
                    sql = string.Format("SELECT {0} {1}", cols, sql);
            }
            return sql;
        }

        /// <summary>
        /// Exact, case-sensitive name match; an unknown name throws ArgumentException.
        /// </summary>
        private static ColumnMapping FindColumn(IEnumerable<ColumnMapping> columns, string name)
        {
            var one = columns.FirstOrDefault(p => p.Name == name);
            if (one == null)
                throw new ArgumentException("无效属性 " + name + " 无法排除卸载");
            return one;
        }

        /// <summary>
        /// POCO字段转DynamicParameters
        /// </summary>
        /// <param name="poco">POCO对象</param>
        /// <returns>DynamicParameters对象</returns>
        public DynamicParameters GetParams(object poco)
        {
            // Binds every mapped column by name, passing non-null values through the adapter's
            // BuildValueSql and nulls as they are.
            var type = poco.GetType();
            var pd = this.GetPoco(type);
            var parameters = new DynamicParameters();
            List<ColumnMapping> properties = pd.Columns.Values.ToList();
            foreach (var p in properties)
            {
                object data = p.Property.GetValue(poco);
                if (data != null)
                {
                    data = _sqlAdapter.BuildValueSql(data);
                }
                parameters.Add(p.Name, data);
            }

            return parameters;
        }

        /// <summary>
        /// POCO字段转DynamicParameters
        /// </summary>
        /// <param name="poco">POCO对象</param>
        /// <param name="pkName">POCO对象主键名</param>
        /// <param name="keyValue">主键值</param>
        /// <returns>DynamicParameters对象</returns>
        public DynamicParameters InsertParams(object poco, string pkName, object keyValue, ICollection<string> columns = null)
        {
            // Without a column list the loop skips the key, and the block after it adds the key,
            // converted by BuildValueSql, from keyValue or else from the object when non-null.
            // Example: key Id holding 0 with keyValue null gives Id bound to the converted 0.
            var pd = GetPoco(poco, pkName);

            var parameters = new DynamicParameters();
            List<ColumnMapping> properties = pd.Columns.Values.ToList();
            List<ColumnMapping> fields;
            if (columns != null)
            {
                fields = columns.Select(p => FindColumn(properties, p)).ToList();
            }
            else
            {
                fields = properties.Where(p => p.Name != pkName).ToList();
            }
            foreach (var p in fields)
            {
                // When the key is among the listed columns it is added raw here, and the block
                // below adds it again converted, replacing the earlier entry under the same name.
                if (p.Name == pkName)
                {
                    if (keyValue == null)
                        keyValue = p.Property.GetValue(poco);
                    parameters.Add(pkName, keyValue);
                }
                else
                {
                    var val = p.Property.GetValue(poco);
                    if (val != null)
                    {
                        val = _sqlAdapter.BuildValueSql(val);
                        parameters.Add(p.Name, val);
                    }
                    else
                        parameters.Add(p.Name, val);
                }
            }

            if (keyValue == null)
            {
                var p = pd.Columns[pkName];
                var val = p.Property.GetValue(poco);
                if (val != null)
                {
                    val = _sqlAdapter.BuildValueSql(val);
                    parameters.Add(pkName, val);
                }
            }
            else
            {
                keyValue = _sqlAdapter.BuildValueSql(keyValue);
                parameters.Add(pkName, keyValue);
            }

            return parameters;
        }

        /// <summary>
        /// POCO字段转DynamicParameters
        /// </summary>
        /// <param name="poco">POCO对象</param>
        /// <param name="pkName">POCO对象主键名</param>
        /// <param name="keyValue">主键值</param>
        /// <returns>DynamicParameters对象</returns>
        public DynamicParameters UpdateParams(object poco, string pkName, object keyValue, ICollection<string> columns = null)
        {
            // Binds values by the same rules as InsertParams. Without a list, though, the fields
            // follow UpdateSql's choice: every non-key column, plus the key when it is
            // auto-increment. A non-null keyValue overrides the object's key value.
            var pd = GetPoco(poco, pkName);
            var parameters = new DynamicParameters();
            List<ColumnMapping> properties = pd.Columns.Values.ToList();
            List<ColumnMapping> fields;
            if (columns != null)
            {
                fields = columns.Select(p => FindColumn(properties, p)).ToList();
            }
            else
            {
                fields = properties.Where(p => p.Name != pd.Table.PkName || p.Name == pd.Table.PkName && pd.Table.AutoIncrement).ToList();
            }
            foreach (var p in fields)
            {
                if (p.Name == pkName)
                {
                    if (keyValue == null)
                        keyValue = p.Property.GetValue(poco);
                    parameters.Add(pkName, keyValue);
                }
                else
                {
                    var val = p.Property.GetValue(poco);
                    if (val != null)
                    {
                        val = _sqlAdapter.BuildValueSql(val);
                        parameters.Add(p.Name, val);
                    }
                    else
                        parameters.Add(p.Name, val);
                }
            }

            if (keyValue == null)
            {
                var p = pd.Columns[pkName];
                var val = p.Property.GetValue(poco);
                if (val != null)
                {
                    val = _sqlAdapter.BuildValueSql(val);
                    parameters.Add(pkName, val);
                }
            }
            else
            {
                keyValue = _sqlAdapter.BuildValueSql(keyValue);
                parameters.Add(pkName, keyValue);
            }

            return parameters;
        }

        /// <summary>
        /// 参数字段转DynamicParameters
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="args">参数值列表</param>
        /// <returns>DynamicParameters对象</returns>
        public DynamicParameters GetParams(string sql, object[] args)
        {
            var parameters = new DynamicParameters();
            // Each PlaceholderPattern match is read with its first character dropped: a number
            // picks args by index, and anything else takes args in order of appearance. The order
            // counter advances on every match, numbered or not. Example: 'a=@0 AND b=@name' with
            // args [5, 'x'] binds @0 to 5 and @name to 'x', when the pattern matches both.
            // Out-of-range indexes throw ArgumentOutOfRangeException.
            var matchs = QueryBuilder2.PlaceholderPattern.Matches(sql);
            var idx = 0;
            foreach (Match item in matchs)
            {
                var ss = item.Value.Substring(1);
                object obj;
                if (int.TryParse(ss, out var val))
                {
                    if (val < 0 || val >= args.Length)
                        throw new ArgumentOutOfRangeException("索引参数无效");
                    obj = args[val];
                }
                else
                {
                    if (idx >= args.Length)
                        throw new ArgumentOutOfRangeException("匿名参数无效");
                    obj = args[idx];
                }
                idx++;

                if (obj != null)
                    obj = _sqlAdapter.BuildValueSql(obj);
                // The parameter is named with the full placeholder, prefix included, and a
                // placeholder repeated in the text is added again under the same name.
                parameters.Add(item.Value,
                               obj);
            }

            return parameters;
        }

        #endregion 私有方法


        public int Update<T>(UpdateBuilder<T> updateExp) where T : class
        {
            // The built text runs through Execute with no args, so no placeholders are bound.
            var sql = updateExp.Build();
            return Execute(sql);
        }
        public int Delete<T>(DeleteBuilder<T> deleteExp) where T : class
        {
            // Same as the update builder: the text runs through Execute with no arguments bound.
            var sql = deleteExp.Build();
            return Execute(sql);
        }

        public T Get<T>(QueryBuilder<T> queryExp) where T : class
        {
            // Query completes the text with AddSelectClause and binds no arguments; a failed query
            // makes FirstOrDefault throw.
            var sql = queryExp.Build();
            return Query<T>(sql).FirstOrDefault();
        }
        public IList<T> GetList<T>(QueryBuilder<T> queryExp) where T : class
        {
            // A failed query returns null from Query, and ToList then throws
            // ArgumentNullException.
            var sql = queryExp.Build();
            return Query<T>(sql).ToList();
        }
    }
}
