using Dapper;
using System.Data;

public static class DbConnectionExtensions
{
    /// <summary>
    /// Runs a query through Dapper and loads its rows into a DataTable.
    /// </summary>
    public static DataTable QueryDataTable(this IDbConnection cnn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
    {
        DataTable dt = new DataTable();
        using (IDataReader reader = cnn.ExecuteReader(sql, param, transaction, commandTimeout, commandType))
        {
            dt.Load(reader);
        }
        return dt;
    }
}
