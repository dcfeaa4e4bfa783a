using Alvimex.Comm;
using MySql.Data.MySqlClient;
using System.Data.SQLite;
using System.Data.SqlClient;

/// <summary>
/// Connection settings of one repository: engine, server, database, account, table and field
/// suffixes. Conn gives the ADO.NET connection string for the engine.
/// </summary>
public sealed class DbConfig
{
    private DatabaseType dbType;
    private string connectionString;
    private string server;
    private string database;
    private string userId;
    private string password;
    private int port;
    private bool log;
    private string tableOrView;

    public DatabaseType DatabaseType { get => dbType; set => dbType = value; }
    /// <summary>
    /// Type, DbType, GetDbType and GetDatabaseType all read the same field that DatabaseType and
    /// SetDbType write.
    /// </summary>
    public DatabaseType Type => dbType;
    public DatabaseType DbType => dbType;
    public DatabaseType GetDbType() => dbType;
    public DatabaseType GetDatabaseType() => dbType;
    public void SetDbType(DatabaseType value) => dbType = value;

    /// <summary>
    /// For the local database this is the path of its file.
    /// </summary>
    public string ConnectionString { get => connectionString; set => connectionString = value; }

    public void SetServer(string value) => server = value;
    public void SetDatabase(string value) => database = value;
    public void SetUserId(string value) => userId = value;
    public void SetPassword(string value) => password = value;
    public void SetPort(int value) => port = value;
    public void SetFlag(bool value) => log = value;
    public bool Log { get => log; set => log = value; }

    public string UserName => userId;
    public string DbName => database;
    public string GetDbName() => database;
    /// <summary>
    /// DbTableName reads and writes the database name, the same field as DbName and SetDatabase.
    /// </summary>
    public string DbTableName { get => database; set => database = value; }

    public string DbVersion { get; set; }
    public string TableOrView { get => tableOrView; set => tableOrView = value; }
    public void SetTableOrView(string value) => tableOrView = value;
    public string DbTableSuffix { get; set; }
    public string DbFieldSuffix { get; set; }

    /// <summary>
    /// The local database is the file named by ConnectionString, or else by the server setting.
    /// </summary>
    public string Conn
    {
        get
        {
            switch (dbType)
            {
                case DatabaseType.SQLServer:
                    // A positive port is appended after a comma, e.g. server "db1" and port 1433
                    // give a data source of "db1,1433". A port of 0 or less uses the server alone.
                    var sql = new SqlConnectionStringBuilder { DataSource = port > 0 ? server + "," + port : server, InitialCatalog = database ?? string.Empty };
                    // Null account values become empty strings.
                    sql.UserID = userId ?? string.Empty;
                    sql.Password = password ?? string.Empty;
                    return sql.ConnectionString;
                case DatabaseType.MySql:
                    var my = new MySqlConnectionStringBuilder { Server = server ?? string.Empty, Database = database ?? string.Empty, UserID = userId ?? string.Empty, Password = password ?? string.Empty };
                    // The port stays at the builder's default unless it is positive.
                    if (port > 0) my.Port = (uint)port;
                    return my.ConnectionString;
                default:
                    // Every type other than SQLServer and MySql lands here. ConnectionString
                    // itself is not used for those two.
                    return new SQLiteConnectionStringBuilder { DataSource = string.IsNullOrEmpty(connectionString) ? server : connectionString }.ConnectionString;
            }
        }
    }
}
