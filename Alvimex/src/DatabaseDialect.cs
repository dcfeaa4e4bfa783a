/*
 * Produces small SQL fragments whose text depends on the DatabaseType fixed at construction. Each
 * method starts from a default and swaps in another format only for certain types. Unmatched types
 * therefore keep that default or an empty string.
 */
using Alvimex.Comm;
using Alvimex.Db;

public sealed class DatabaseDialect
{
    private DatabaseType dbType;

    public DatabaseDialect(DatabaseType dbType)
    {
        this.SetDbType(dbType);
    }

    public DatabaseType GetDbType() => this.dbType;

    private void SetDbType(DatabaseType value) => this.dbType = value;

    public string FormatValue(string name, object value)
    {
        string str = string.Format(IntegrityChecker.auu(1244153743), name, value);
        DatabaseType sqlType = this.GetDbType();
        DatabaseType databaseType = sqlType;
        // SQL Server reuses the default format; Local and MySql share the second one.
        switch (databaseType)
        {
            case DatabaseType.SQLServer:
                str = string.Format(IntegrityChecker.auu(1244153743), name, value);
                break;
            case DatabaseType.Local:
            case DatabaseType.MySql:
                str = string.Format(IntegrityChecker.auu(1244153749), name, value);
                break;
        }
        return str;
    }

    public string FormatIntValue(string name, int value)
    {
        string str = string.Format(IntegrityChecker.auu(1244153787), name, value);
        DatabaseType sqlType = this.GetDbType();
        DatabaseType databaseType = sqlType;
        if (databaseType == DatabaseType.Oracle)
        {
            // For Oracle the value is negated before formatting, so 5 is written as -5.
            str = string.Format(IntegrityChecker.auu(1244158030), name, -value);
        }
        return str;
    }

    public string FormatIdentity(int value)
    {
        string result = string.Empty;
        // Only SQL Server yields text; every other type returns an empty string.
        if (this.GetDbType() == DatabaseType.SQLServer)
        {
            result = string.Format(IntegrityChecker.auu(1244158036), value);
        }
        return result;
    }

    public string FormatLocalIdentity(int value)
    {
        string result = string.Empty;
        DatabaseType sqlType = this.GetDbType();
        DatabaseType databaseType = sqlType;
        // Local and MySql use the same format; any other type returns an empty string.
        if (databaseType != DatabaseType.Local)
        {
            if (databaseType == DatabaseType.MySql)
            {
                result = string.Format(IntegrityChecker.auu(1244158050), value);
            }
        }
        else
        {
            result = string.Format(IntegrityChecker.auu(1244158050), value);
        }
        return result;
    }
}
