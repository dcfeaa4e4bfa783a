/*
 * Base SQL dialect implementing ISqlBuilder. Derived classes supply the provider factory and the
 * abstract statement builders. The virtual defaults here quote names, turn booleans into 1 or 0,
 * append paging and count clauses, and return empty text for schema operations a dialect does not
 * override. ResolveProviderFactory lets a subclass find a provider type by trying type names in
 * order and reading a static field from the first one that loads.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;

public abstract class SqlDialect2 : ISqlBuilder
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string providerFactoryName;

    protected SqlDialect2()
    {
    }

    public void SetProviderFactory(string value)
    {
        this.providerFactoryName = value;
    }

    public abstract DbProviderFactory GetProviderFactory();

    public string DbVersion { get; set; }

    public virtual object BuildValueSql(object value)
    {
        bool flag = value is bool;
        object result;
        if (flag)
        {
            // Booleans become the integers 1 or 0; every other value, including null, passes
            // through unchanged.
            result = ((bool)value) ? 1 : 0;
        }
        else
        {
            result = value;
        }
        return result;
    }
    public virtual string BuildAliasSql(string name, string suffix)
    {
        name += suffix;
        // The suffix is appended first. A name containing a dot is returned unquoted, and any
        // other name is quoted whole, so "Id" with suffix "_1" is quoted as "Id_1".
        return (name.IndexOf('.') >= 0) ? name : this.QuoteIdentifier(name);
    }
    public virtual string QuoteIdentifier(string name)
    {
        string result = string.Format(IntegrityChecker.auu(1244168167), name);
        return result;
    }
    public virtual string BuildPagingSql(long skip, long take, ConnectionInfo connectionInfo, ref object[] arguments)
    {
        // arguments.Length and Length + 1 are the indexes that the two values appended below will
        // take. With three existing arguments, take lands at 3 and skip at 4.
        string result = string.Format(IntegrityChecker.auu(1244153029), new object[]
        {
            connectionInfo.Server,
            arguments.Length,
            arguments.Length + 1
        });
        // The array is replaced through ref, so the caller sees the extra values. take must come
        // before skip to match the indexes passed above.
        arguments = arguments.Concat(new object[]
        {
            take,
            skip
        }).ToArray<object>();
        return result;
    }
    public virtual string GetParameterSymbol()
    {
        return IntegrityChecker.auu(1244152683);
    }
    public virtual long ExecuteCountQuery(System.Data.IDbConnection connection, string sql, object param, System.Data.IDbTransaction transaction)
    {
        // A fixed suffix is appended to the caller's SQL before it runs as a scalar query whose
        // result Dapper converts to long.
        sql += IntegrityChecker.auu(1244153060);
        return Dapper.SqlMapper.ExecuteScalar<long>(connection, sql, param, transaction, null, null);
    }
    /// <summary>
    /// Tries each type name in order and stops at the first one Type.GetType resolves. If none
    /// resolves, or the array is empty, an ArgumentException is thrown.
    /// </summary>
    protected DbProviderFactory ResolveProviderFactory(string[] typeNames)
    {
        Type type = null;
        foreach (string typeName in typeNames)
        {
            type = Type.GetType(typeName);
            if (type != null)
            {
                break;
            }
        }
        if (type == null)
        {
            // GetType() gives the runtime type, so the message names the concrete dialect subclass
            // rather than this base class.
            throw new ArgumentException(IntegrityChecker.auu(1244152965) + base.GetType().Name + IntegrityChecker.auu(1244153007));
        }
        // GetValue(null) reads the factory from a static field on the resolved provider type.
        return (DbProviderFactory)type.GetField(IntegrityChecker.auu(1244153161)).GetValue(null);
    }
    public virtual string BuildTruncateSql()
    {
        return IntegrityChecker.auu(1244153158);
    }
    /// <summary>
    /// The builders that return string.Empty here produce no statement unless a derived dialect
    /// overrides them.
    /// </summary>
    public virtual string BuildCreateSql()
    {
        return string.Empty;
    }
    public virtual string BuildInsertSql(string tableName)
    {
        return string.Empty;
    }
    public virtual string BuildQuoteName(string name)
    {
        string result = IntegrityChecker.auu(1244153201) + name + IntegrityChecker.auu(1244161337);
        return result;
    }
    public virtual string BuildInsertColumnsSql(string tableName, string columns)
    {
        return string.Empty;
    }
    public virtual string BuildDropTableSql(string tableName)
    {
        return string.Empty;
    }
    public virtual string BuildCreateTableSql(string tableName, List<IColumnDefinition> columns)
    {
        return string.Empty;
    }
    public virtual string BuildIndexSql(string name)
    {
        string result = IntegrityChecker.auu(1244151828) + name;
        return result;
    }
    public virtual string BuildAddColumnSql(string tableName, IColumnDefinition column)
    {
        return string.Empty;
    }
    public virtual string BuildDropColumnSql(string tableName, string where)
    {
        return string.Empty;
    }
    public virtual string BuildAlterColumnSql(string tableName, ColumnMapping column)
    {
        return string.Empty;
    }
    public virtual string BuildExistsWhereSql(string tableName, string where)
    {
        return string.Empty;
    }
    public virtual string BuildColumnTypeSql(int length, string typeName)
    {
        // The length is formatted into a suffix and appended directly after the type name.
        string result = typeName + string.Format(IntegrityChecker.auu(1244153114), length);
        return result;
    }
    /// <summary>
    /// Every concrete dialect must implement these statement builders; no default exists here.
    /// </summary>
    public abstract string BuildSelectSql(string tableName);
    public abstract string BuildDeleteSql(string tableName);
    public abstract string BuildCheckSql(string tableName);
    public abstract string BuildExistsSql(string tableName);
    public abstract string BuildParameterName(string name);
    public abstract string BuildDeleteWhereSql(string tableName, string where);
    public abstract string BuildJoinSql(string tableName, string other);
}
