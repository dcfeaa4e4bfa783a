/*
 * Gives the program a single static gateway for running SQL text against SQLite, SQL Server or
 * MySQL, chosen by a database type name read from an INI file. The static constructor calls
 * LoadSettings, which fills the private static settings fields; the getters then feed them into
 * connection strings. ExecuteQuery trims the statement, sends it to the executor for the current
 * type, and logs any error table the executor returns. The per-database executors share one result
 * shape: a fetch-style statement returns its rows, any other returns a one-row table holding the
 * affected count, and a failure returns a separately named error table. FindMatchingValues,
 * CountRows and GetTableColumnValues build on ExecuteQuery and check for that error table.
 */
using Alvimex.Comm;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;


/// <summary>
/// 数据库连接操作类
/// </summary>
public sealed class DataAccess2
{
    #region 变量




    /// <summary>
    /// Only ExecuteLocalQuery reads this path. LoadSettings never assigns it, so it keeps this
    /// initial value.
    /// </summary>
    static string localDbPath = IntegrityChecker.auu(1244161174);
    /// <summary>
    /// 数据库名称
    /// </summary>
    private static string databaseName = IntegrityChecker.auu(1244161207);
    /// <summary>
    /// 数据库用户名
    /// </summary>
    private static string userId = IntegrityChecker.auu(1244161348);
    /// <summary>
    /// 数据库密码
    /// </summary>
    private static string password = IntegrityChecker.auu(1244161360);
    /// <summary>
    /// 数据库服务器
    /// </summary>
    private static string serverAddress = IntegrityChecker.auu(1244161289);

    /// <summary>
    /// 端口号
    /// </summary>
    private static int port=1433;

    #endregion

    /// <summary>
    /// 数据库类型
    /// </summary>
    private static string databaseTypeName = IntegrityChecker.auu(1244161305);

    /// <summary>
    /// Field initializers run before this constructor, so the INI values loaded here replace them
    /// before any getter is first used.
    /// </summary>
    static DataAccess2()
    {
        LoadSettings();
    }

    #region  属性



    public static string GetLocalDbPath()
    {
        return localDbPath;
    }

    private static void SetLocalDbPath(string value)
    {
        localDbPath = value;
    }


    /// <summary>
    /// 数据库名称
    /// </summary>
    public static string GetDatabaseName()
    {
        return databaseName;
    }

    private static void SetDatabaseName(string value)
    {
        databaseName = value;
    }

    /// <summary>
    /// 数据库用户名
    /// </summary>
    public static string GetUserId()
    {
        return userId;
    }

    private static void SetUserId(string value)
    {
        userId = value;
    }

    /// <summary>
    /// 数据库密码
    /// </summary>
    public static string GetPassword()
    {
        return password;
    }

    private static void SetPassword(string value)
    {
        password = value;
    }

    /// <summary>
    /// 数据库服务器
    /// </summary>
    public static string GetServerAddress()
    {
        return serverAddress;
    }

    private static void SetServerAddress(string value)
    {
        serverAddress = value;
    }




    public static int GetPort()
    {
        return port;
    }

    /// <summary>
    /// 端口号
    /// </summary>
    private static void SetPort(int value)
    {
        port = value;
    }




    public static string GetDatabaseTypeName()
    {
        return databaseTypeName;
    }

    private static void SetDatabaseTypeName(string value)
    {
        databaseTypeName = value;
    }

    /// <summary>
    /// 数据库连接类型
    /// </summary>
    /// <returns></returns>
    public static DatabaseType GetDatabaseType()
    {
        // Parsing ignores case, so "mysql" and "MySql" both give DatabaseType.MySql.
        bool parseFailed = !Enum.TryParse<DatabaseType>(GetDatabaseTypeName(), true, out DatabaseType type);
        if (parseFailed)
        {
            // Any unparsable name, such as "foo", falls back to Local, which makes ExecuteQuery
            // use SQLite.
            type = DatabaseType.Local;
        }

        var d = type;

        return d;
    }
    #endregion


    /// <summary>
    /// 获取数据连接字符串
    /// </summary>
    /// <returns></returns>
    public static string BuildConnectionString()
    {
        // If the parsed type matches none of the cases below, the result stays an empty string.
        string s = string.Empty;
        switch (GetDatabaseType())
        {
            case DatabaseType.Local:

                // In Local mode the server address setting is used as the SQLite data source. This
                // is the same concatenation ExecuteSQLiteQuery builds around its path argument.
                s = IntegrityChecker.auu(1244161301) + GetServerAddress() + IntegrityChecker.auu(1244161337);

                break;
            case DatabaseType.SQLServer:

                // ExecuteSqlServerQuery builds its connection string inline and does not call this
                // method. Its string ends after the password and leaves out the final piece
                // appended here, so an edit here does not change what that executor uses.
                s = IntegrityChecker.auu(1244161301) + GetServerAddress() + IntegrityChecker.auu(1244161329) + GetDatabaseName() + IntegrityChecker.auu(1244161499) + GetUserId() + IntegrityChecker.auu(1244161517) + GetPassword() + IntegrityChecker.auu(1244161535);

                break;
            case DatabaseType.MySql:

                s = IntegrityChecker.auu(1244161471) + GetServerAddress() + IntegrityChecker.auu(1244161613) + GetDatabaseName() + IntegrityChecker.auu(1244161628) + GetUserId() + IntegrityChecker.auu(1244161640) + GetPassword() + IntegrityChecker.auu(1244161636);

                break;
        }

        return s;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public static void LoadSettings()
    {
        // Each Read below takes a section, a key and a default. All of them use the same section,
        // and a missing key falls back to the default.
        IniFile iniFile = new IniFile(IntegrityChecker.auu(1244161542));
        // The default passed here is the same string that initializes databaseTypeName, so a
        // missing key keeps the initial type.
        SetDatabaseTypeName(iniFile.Read(IntegrityChecker.auu(1244161577), IntegrityChecker.auu(1244161568), IntegrityChecker.auu(1244161305)));
        // 服务器
        SetServerAddress(iniFile.Read(IntegrityChecker.auu(1244161577), IntegrityChecker.auu(1244161596), IntegrityChecker.auu(1244146983)));
        // The port defaults to 1433 when the key is absent.
        SetPort(iniFile.Read<int>(IntegrityChecker.auu(1244161577), IntegrityChecker.auu(1244161591), 1433).ToInt32());
        SetUserId(iniFile.Read(IntegrityChecker.auu(1244161577), IntegrityChecker.auu(1244161728), IntegrityChecker.auu(1244161745)));  // 用户名
        // The raw INI value goes through Codec.bxp before it is stored, so GetPassword returns the
        // value after that call, not the text in the file.
        SetPassword(Codec.bxp(iniFile.Read(IntegrityChecker.auu(1244161577), IntegrityChecker.auu(1244161768), IntegrityChecker.auu(1244161784))));  // 密码
        // As with the type name, the default is the field's own initial value.
        SetDatabaseName(iniFile.Read(IntegrityChecker.auu(1244161577), IntegrityChecker.auu(1244161778), IntegrityChecker.auu(1244161207)));  // 数据库名称
    }

    /// <summary>
    /// 根据连接的数据库类型运行 sql 语句返回一个 DataSet
    /// </summary>
    /// <param name="sqlString">一个完整的 SQL语句</param>
    /// <returns>返回查询结果 如果数据库操作失败则返回包含错误信息的表</returns>
    public static DataSet ExecuteQuery(string sqlString)
    {
        DataSet ds = null;
        // Trimming happens before dispatch because the executors check the statement's first six
        // characters. A null statement throws here, outside any try block.
        sqlString = sqlString.Trim();
        switch (GetDatabaseType())
        {
            case DatabaseType.Local:
            // Enum values that match no other case are also handled as local SQLite, using the
            // server address as the file path.
            default:

                ds = ExecuteSQLiteQuery(sqlString, GetServerAddress());

                break;
            case DatabaseType.SQLServer:

                ds = ExecuteSqlServerQuery(sqlString);

                break;
            case DatabaseType.MySql:

                ds = ExecuteMySqlQuery(sqlString);

                break;
        }

        // The null-conditional check lets a null result pass through without logging. Only a table
        // carrying the error name triggers a log entry.
        if (ds?.Tables.Contains(IntegrityChecker.auu(1244161671)) == true)
        {
            // Each executor adds exactly one row to the error table, so Rows[0] exists, and its
            // three columns fill the format arguments after the SQL text.
            DataRow l = ds.Tables[IntegrityChecker.auu(1244161671)].Rows[0];

            LogHelper.Error(string.Format(IntegrityChecker.auu(1244161683), sqlString, l[0], l[1], l[2]));
        }

        return ds;
    }

    /// <summary>
    /// MySql连接
    /// </summary>
    /// <param name="sqlString">sql语句</param>
    /// <returns></returns>
    public static DataSet ExecuteMySqlQuery(string sqlString)
    {
        using DataSet ds = new DataSet();

        // A statement shorter than six characters makes Substring throw inside this try, so it
        // comes back as an error table and is not thrown to the caller.
        try
        {
            string connetionString = IntegrityChecker.auu(1244161471) + GetServerAddress() + IntegrityChecker.auu(1244161613) + GetDatabaseName() + IntegrityChecker.auu(1244161628) + GetUserId() + IntegrityChecker.auu(1244161640) + GetPassword() + IntegrityChecker.auu(1244161636);

            using MySqlConnection conn = new MySqlConnection(connetionString);

            conn.Open();

            // Only the upper-cased first six characters are compared. A statement that matches is
            // filled through a data adapter, and anything else runs as a non-query.
            if (sqlString.Substring(0, 6).ToUpper() == IntegrityChecker.auu(1244161721))
            {
                using MySqlDataAdapter command = new MySqlDataAdapter(sqlString, conn);

                command.Fill(ds, IntegrityChecker.auu(1244144625));
            }
            else
            {
                using MySqlCommand cmd = new MySqlCommand(sqlString, conn);

                // The affected-row count goes into a single-column, single-row table under the
                // same table name used for fetched rows, so callers read one table either way.
                int res = cmd.ExecuteNonQuery();
                ds.Tables.Add(IntegrityChecker.auu(1244144625));
                ds.Tables[0].Columns.Add(IntegrityChecker.auu(1244161716));
                ds.Tables[0].Rows.Add(res.ToString());
            }
        }

        catch (Exception ex)
        {
            // Builds the error table with three columns, then one row: a fixed marker, an empty
            // string and the exception message. ExecuteQuery, FindMatchingValues and
            // GetTableColumnValues all look for a table with this name.
            ds.Tables.Add(IntegrityChecker.auu(1244161671));
            ds.Tables[IntegrityChecker.auu(1244161671)].Columns.Add(IntegrityChecker.auu(1244161671));
            ds.Tables[IntegrityChecker.auu(1244161671)].Columns.Add(IntegrityChecker.auu(1244161880));
            ds.Tables[IntegrityChecker.auu(1244161671)].Columns.Add(IntegrityChecker.auu(1244161877));
            ds.Tables[IntegrityChecker.auu(1244161671)].Rows.Add(IntegrityChecker.auu(1244161891), string.Empty, ex.Message);
        }

        return ds;
    }

    /// <summary>
    /// 本地数据库连接
    /// </summary>
    /// <param name="sqlString">sql语句</param>
    /// <returns></returns>
    public static DataSet ExecuteLocalQuery(string sqlString)
    {
        // Unlike ExecuteQuery, this does not trim the statement first, but ExecuteSQLiteQuery
        // trims its own copy for the prefix check.
        DataSet ds = ExecuteSQLiteQuery(sqlString, GetLocalDbPath());

        return ds;
    }

    /// <summary>
    /// SQLServer数据库连接
    /// </summary>
    /// <param name="sqlString">sql语句</param>
    /// <returns></returns>
    public static DataSet ExecuteSqlServerQuery(string sqlString)
    {
        using DataSet ds = new DataSet();

        try
        {
            string connetionString = IntegrityChecker.auu(1244161301) + GetServerAddress() + IntegrityChecker.auu(1244161329) + GetDatabaseName() + IntegrityChecker.auu(1244161499) + GetUserId() + IntegrityChecker.auu(1244161517) + GetPassword();

            using SqlConnection conn = new SqlConnection(connetionString);

            conn.Open();

            if (sqlString.Substring(0, 6).ToUpper() == IntegrityChecker.auu(1244161721))
            {
                using SqlDataAdapter command = new SqlDataAdapter(sqlString, conn);

                command.Fill(ds, IntegrityChecker.auu(1244144625));
            }
            else
            {
                using SqlCommand cmd = new SqlCommand(sqlString, conn);

                int res = cmd.ExecuteNonQuery();

                ds.Tables.Add(IntegrityChecker.auu(1244144625));

                ds.Tables[0].Columns.Add(IntegrityChecker.auu(1244161716));

                ds.Tables[0].Rows.Add(res.ToString());
            }
        }
        catch (SqlException ex)
        {
            // A SqlException is shown to the user in a message box and no error table is added.
            // The caller gets back a DataSet with no tables, which ExecuteQuery does not log and
            // CountRows reports as 0.
            MessageBox.Show(IntegrityChecker.auu(1244161802) + ex.Message);
        }
        catch (Exception ex)
        {
            ds.Tables.Add(IntegrityChecker.auu(1244161671));
            ds.Tables[IntegrityChecker.auu(1244161671)].Columns.Add(IntegrityChecker.auu(1244161671));
            ds.Tables[IntegrityChecker.auu(1244161671)].Columns.Add(IntegrityChecker.auu(1244161880));
            ds.Tables[IntegrityChecker.auu(1244161671)].Columns.Add(IntegrityChecker.auu(1244161877));

            ds.Tables[IntegrityChecker.auu(1244161671)].Rows.Add(IntegrityChecker.auu(1244161891), string.Empty, ex.Message);
        }

        return ds;
    }

    /// <summary>
    /// 运行 sql 语句返回一个 DataSet
    /// </summary>
    /// <param name="sqlString"> 一个完整的 SQL 语句 </param>
    /// <param name="path"> 数据库路径 </param>
    /// <returns>
    /// 查询语句返回查询结果 其他语句返回受影响的行数 如果运行有误则返回包含错误信息的表
    /// </returns>
    public static DataSet ExecuteSQLiteQuery(string sqlString, string path)
    {
        using DataSet ds = new DataSet();
        try
        {
            //根据字符串生产连接SQlITE数据库信息

            string connetionString = IntegrityChecker.auu(1244161301) + path + IntegrityChecker.auu(1244161337);

            using SQLiteConnection conn = new SQLiteConnection(connetionString);

            //打开连接

            conn.Open();

            // Trims again because this method can be called directly, for example from
            // ExecuteLocalQuery. Two prefixes route to the data adapter here, against one for the
            // MySQL and SQL Server executors.
            string t = sqlString.Trim().Substring(0, 6).ToUpper();

            //获取语句查询类型

            if (t == IntegrityChecker.auu(1244161721) || t == IntegrityChecker.auu(1244161823))
            {
                using SQLiteDataAdapter command = new SQLiteDataAdapter(sqlString, conn);

                // For non-matching statements, the else branch returns the affected count in the
                // same table shape as the other executors.
                command.Fill(ds, IntegrityChecker.auu(1244144625));
            }
            else
            {
                using SQLiteCommand cmd = new SQLiteCommand(sqlString, conn);

                int res = cmd.ExecuteNonQuery();

                ds.Tables.Add(IntegrityChecker.auu(1244144625));

                ds.Tables[0].Columns.Add(IntegrityChecker.auu(1244161716));

                ds.Tables[0].Rows.Add(res.ToString());
            }
        }
        catch (Exception ex)
        {
            ds.Tables.Add(IntegrityChecker.auu(1244161671));

            ds.Tables[IntegrityChecker.auu(1244161671)].Columns.Add(IntegrityChecker.auu(1244161671));

            ds.Tables[IntegrityChecker.auu(1244161671)].Columns.Add(IntegrityChecker.auu(1244161880));

            ds.Tables[IntegrityChecker.auu(1244161671)].Columns.Add(IntegrityChecker.auu(1244161877));

            ds.Tables[IntegrityChecker.auu(1244161671)].Rows.Add(IntegrityChecker.auu(1244161891), string.Empty, ex.Message);
        }

        return ds;
    }

    /// <summary>
    /// 根据sql获取指定字段的值，如:
    /// select name , age from table1  ( type name age )
    /// </summary>
    /// <param name="sqlstr">sql语句</param>
    public static string[] FindMatchingValues(string sqlstr, string type)
    {
        string ttype = type;

        string[] val = null;

        // The caller's clause is appended after a generated prefix that includes the type
        // argument. The doc example implies sqlstr supplies the rest of the statement.
        string sql = IntegrityChecker.auu(1244161834) + ttype + IntegrityChecker.auu(1244161843) + sqlstr;
        DataSet ds = ExecuteQuery(sql);
        // Returns null, not an empty array, when the query fails, returns no tables or returns
        // zero rows.
        if (ds.Tables.Count > 0 && !ds.Tables.Contains(IntegrityChecker.auu(1244161671)) && ds.Tables[0].Rows.Count > 0)
        {
            // Reads the column whose name equals the type argument from each row. For example,
            // three result rows yield a three-element string array.
            val = ds.Tables[0].AsEnumerable().Select(w => w[ttype].ToString()).ToArray();
        }

        return val;
    }

    /// <summary>
    /// 根据Sql 返回查询总数
    /// </summary>
    /// <param name="sqlstr"></param>
    /// <returns></returns>
    public static int CountRows(string sqlstr)
    {
        // An error table or an empty DataSet leaves the count at 0.
        int cnt = 0;

        DataSet ds = ExecuteQuery(sqlstr);
        if (ds.Tables.Count > 0 && !ds.Tables.Contains(IntegrityChecker.auu(1244161671)))
        {
            // This counts result rows, not affected rows. A non-query statement always yields the
            // one-row count table, so it reports 1 whatever its real affected count.
            cnt = ds.Tables[0].Rows.Count;
        }

        return cnt;
    }

    /// <summary>
    /// 获取所有表名
    /// </summary>
    public static string[] GetTableColumnValues(string t)
    {
        // Despite the summary, this returns the values of one column from a query built around the
        // argument t. Both the query and the column name depend on the database type.
        List<string> lis = new List<string>();

        string sql = null;
        string name = null;
        // The SQL Server and MySQL queries read the same column name, and only the MySQL query
        // also includes the configured database name. If the type matches no case, sql stays null
        // and ExecuteQuery's Trim throws.
        switch (GetDatabaseType())
        {
            case DatabaseType.Local:

                sql = IntegrityChecker.auu(1244161998) + t + IntegrityChecker.auu(1244162024);

                name = IntegrityChecker.auu(1244162019);

                break;
            case DatabaseType.SQLServer:

                sql = IntegrityChecker.auu(1244162044) + t + IntegrityChecker.auu(1244147436);

                name = IntegrityChecker.auu(1244161982);

                break;
            case DatabaseType.MySql:

                sql = IntegrityChecker.auu(1244166208) + t + IntegrityChecker.auu(1244166174) + GetDatabaseName() + IntegrityChecker.auu(1244147436);

                name = IntegrityChecker.auu(1244161982);

                break;
        }

        // ExecuteQuery has already logged any error table once in its own format. The branch below
        // logs it a second time by joining the three fields directly.
        DataSet ds = ExecuteQuery(sql);

        // Reached when the SQL Server executor caught a SqlException and returned a DataSet with
        // no tables.
        if (ds.Tables.Count == 0)
        {
            return null;
        }

        if (ds.Tables.Contains(IntegrityChecker.auu(1244161671)))
        {
            LogHelper.Error(ds.Tables[IntegrityChecker.auu(1244161671)].Rows[0][0].ToString() + ds.Tables[IntegrityChecker.auu(1244161671)].Rows[0][1].ToString() + ds.Tables[IntegrityChecker.auu(1244161671)].Rows[0][2].ToString());

            return null;
        }
        else
        {
            DataTable table = ds.Tables[0];

            int count = table.Rows.Count;

            for (int i = 0; i < count; i++)
            {
                // Values that contain this fixed substring are skipped. The rest keep their row
                // order in the returned array.
                if (table.Rows[i][name].ToString().Contains(IntegrityChecker.auu(1244166205)))
                {
                    continue;
                }

                lis.Add(table.Rows[i][name].ToString());
            }

            return lis.ToArray();
        }
    }
}
