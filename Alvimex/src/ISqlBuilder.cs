/*
 * SQL text contract: most members return statement text for a table, plus identifier quoting,
 * parameter naming, the provider factory and a settable DbVersion string.
 */
using System.Collections.Generic;
using System.Data;

public interface ISqlBuilder
{
    string BuildColumnTypeSql(int type, string tableName);
    object BuildValueSql(object value);
    string BuildAliasSql(string name, string alias);
    string GetParameterSymbol();
    /// <summary>
    /// values is passed by ref, so an implementation may hand back a different argument array along
    /// with the paging SQL.
    /// </summary>
    string BuildPagingSql(long page, long pageSize, ConnectionInfo dbConfig, ref object[] values);
    /// <summary>
    /// The only member here that runs SQL rather than building it: it executes against the given
    /// connection within the given transaction and returns the count as a long.
    /// </summary>
    long ExecuteCountQuery(System.Data.IDbConnection dbConn, string sql, object parameters, System.Data.IDbTransaction trans);
    string BuildTruncateSql();
    string BuildCreateSql();
    string BuildSelectSql(string tableName);
    string BuildJoinSql(string tableName, string whereText);
    string BuildDeleteSql(string tableName);
    string BuildInsertSql(string tableName);
    string BuildCheckSql(string tableName);
    string BuildExistsSql(string tableName);
    string BuildQuoteName(string name);
    string QuoteIdentifier(string name);
    System.Data.Common.DbProviderFactory GetProviderFactory();
    string DbVersion { get; set; }
    string BuildParameterName(string name);
    string BuildDeleteWhereSql(string tableName, string whereText);
    string BuildInsertColumnsSql(string tableName, string columns);
    string BuildDropTableSql(string tableName);
    string BuildCreateTableSql(string tableName, List<IColumnDefinition> columns);
    string BuildIndexSql(string tableName);
    string BuildAddColumnSql(string tableName, IColumnDefinition column);
    string BuildDropColumnSql(string tableName, string columnName);
    string BuildAlterColumnSql(string tableName, ColumnMapping change);
    string BuildExistsWhereSql(string tableName, string whereText);
}
