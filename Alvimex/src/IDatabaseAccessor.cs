/*
 * Declares one contract for database work: checking for and creating databases, tables and
 * columns, dropping views and databases, running raw SQL or QueryBuilder2 objects, and inserting,
 * updating, deleting and reading rows by table name, key or mapped type. BeginTrans hands back
 * another IDatabaseAccessor, and Commit, Rollback and Dispose sit on the same contract. Many reads
 * and writes come in pairs, one taking SQL text with a params array and one taking a
 * QueryBuilder2.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Alvimex.Db;

public interface IDatabaseAccessor
{
    IDbConnection CreateConnection();
    bool ExecuteSqlFile(DbConfig connCtrl, string sqlFile, string flagFile);
    bool SyncStruct(string oldConnStr, string conn_Str);
    bool CheckConnection(DbConfig connCtrl);
    bool CreateDatabase(string connStr, string databaseName);
    bool ExistDatabase(DbConfig connCtrl, string databaseName);
    bool ExistDatabase(string dbName);
    bool DeleteDatabase(string dbName);
    List<TextPair> GetTables(string database);
    bool ExistTable(string tableName);
    bool CreateTable(string tableName, List<IColumnDefinition> columns);
    bool CopyTable(string targetTable, string sourceTable);
    bool ExistView(string viewName);
    bool DropView(string viewName);
    bool ExistProc(string procName);
    /// <summary>
    /// Returns a DataTable for a named table, while the GetColumns overload further down takes an
    /// object instance and returns a list of strings.
    /// </summary>
    DataTable GetColumns(string tableName);
    bool ExistIdentity(string tableName, string identityName);
    bool ExistColumn(string tableName, string column);
    /// <summary>
    /// Batch form that takes a timestamp and returns an int; the single-column overload below
    /// returns bool and targets one named table.
    /// </summary>
    int AddColumn(List<ColumnInfo2> poCollection, DateTime now);
    bool AddColumn(string tableName, IColumnDefinition column);
    bool AlterColumn(string tableName, ColumnMapping change);
    IDatabaseAccessor BeginTrans();
    void Commit();
    void Rollback();
    /// <summary>
    /// Declared here because the interface does not extend IDisposable, so a variable typed as
    /// IDatabaseAccessor cannot be used in a using statement directly.
    /// </summary>
    void Dispose();
    EntityMap GetPoco(Type type);
    List<string> GetColumns(object instance);
    int Execute(QueryBuilder2 sql);
    int Execute(string sql, params object[] args);
    int ExecuteBySql(string sqlwhere, object entityOrAnonymousType);
    int ExecuteByTrans(String sqlwhere, object entityOrAnonymousType);
    bool Exists<T>(object primaryKey);
    bool Exists<T>(string sql, params object[] args);
    T ExecuteScalar<T>(string sql, params object[] args);
    T ExecuteScalar<T>(QueryBuilder2 sql);
    int Insert<T>(List<T> list, string asName) where T : class;
    int Insert(string tableName, object entity);
    int Insert(Dictionary<string, object> columnValueMap, string tableName, string primaryKeyName, bool autoIncrement);
    int Insert(string tableName, string primaryKeyName, object entity);
    int Insert(string tableName, string primaryKeyName, bool autoIncrement, object entity);
    int Insert(object entity);
    int Update<T>(string fixedSql, params object[] args) where T : class;
    int Update<T>(QueryBuilder2 fixedSql) where T : class;
    int Update(Dictionary<string, object> updateColumnValues, Dictionary<string, object> columnValues, string tableName, string primaryKeyName);
    /// <summary>
    /// columns is optional here and in two of the next three overloads; the one taking tableName,
    /// primaryKeyName and poco requires it.
    /// </summary>
    int Update(string tableName, string primaryKeyName, object poco, object entity, ICollection<string> columns = null);
    int Update(string tableName, string primaryKeyName, object poco, ICollection<string> columns);
    int Update<T>(object poco, ICollection<string> columns = null) where T : class;
    int Update(object poco, object entity, ICollection<string> columns = null);
    /// <summary>
    /// Accepts builders of the kind IUpdateFactory and IQueryFactory create.
    /// </summary>
    int Update<T>(UpdateBuilder<T> updater) where T : class;
    int Delete<T>(DeleteBuilder<T> deleter) where T : class;
    int Delete<T>(T entity) where T : class;
    int Delete<T>(List<T> list, string asName) where T : class;
    int Delete<T>(object primaryKey) where T : class;
    int Delete<T>(string fixedSql, params object[] args) where T : class;
    int Delete<T>(QueryBuilder2 fixedSql) where T : class;
    T FirstOrDefault<T>(string fixedSql, params object[] args);
    T FirstOrDefault<T>(QueryBuilder2 fixedSql);
    /// <summary>
    /// These members take one parameter object rather than a params array.
    /// </summary>
    int DapperExecute(string sql, object parameter);
    TResult DapperExecuteScalar<TResult>(string sql, object parameter);
    T DapperQueryFirstOrDefault<T>(string sql, object parameter);
    IEnumerable<T> DapperQuery<T>(string sql, object parameter);
    IList<T> GetList<T>(QueryBuilder<T> queryExp) where T : class;
    /// <summary>
    /// Query returns an IEnumerable, while Fetch below returns a materialized List.
    /// </summary>
    IEnumerable<T> Query<T>(string fixedSql, params object[] args);
    IEnumerable<T> Query<T>(QueryBuilder2 fixedSql);
    List<T> Fetch<T>(string fixedSql, params object[] args);
    List<T> Fetch<T>(QueryBuilder2 fixedSql);
    PagedResult<T> Page<T>(long page, long pageSize, QueryBuilder2 fixedSql) where T : new();
    PagedResult<T> Page<T>(long page, long pageSize, string fixedSql, params object[] args) where T : new();
    DataTable GetDataTable(QueryBuilder2 fixedSql);
    DataTable GetDataTable(string fixedSql, params object[] args);
}
