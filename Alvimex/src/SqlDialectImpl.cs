/*
 * Builds SQL text for the database dialect whose provider factory it resolves, and runs one count
 * query through Dapper. The provider factory is resolved lazily and cached in _factory, unless a
 * constructor is given one. Each statement is put together by concatenating fixed SQL fragments
 * with the table and column names passed in, with no escaping of those names. BuildCreateTableSql,
 * BuildAddColumnSql and BuildAlterColumnSql all use GenerateTableDef for each column's definition
 * text. BuildPagingSql is the one method that changes its inputs: it rewrites query.UserName and
 * appends the two paging values to parms.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Text.RegularExpressions;
using Alvimex.Db;

public sealed class SqlDialectImpl : SqlDialect2
{
    /// <summary>
    /// Cached provider factory; null until a constructor sets it or GetProviderFactory resolves it.
    /// </summary>
    private DbProviderFactory _factory;
    public SqlDialectImpl()
    {
        // Resolution happens here at construction, not on first use.
        _factory = GetProviderFactory();
    }
    public SqlDialectImpl(DbProviderFactory factory)
    {
        // A null factory is not rejected; GetProviderFactory then resolves one on its first call.
        _factory = factory;
    }

    public override DbProviderFactory GetProviderFactory()
    {
        // Resolves once and caches; later calls return the same instance as long as _factory stays
        // non-null.
        if (_factory == null)
        {
            // Four candidate names, from an assembly-qualified type name down to a file name, are
            // handed to ResolveProviderFactory.
            _factory = ResolveProviderFactory(new string[] { "System.Data.SQLite.SQLiteFactory, System.Data.SQLite", "SQLiteFactory", "Sqlite", "Sqlite.dll" });
        }

        return _factory;
    }

    #region ========基础操作========

    public override string BuildPagingSql(long skip, long take, ConnectionInfo query, ref object[] parms)
    {
        // A TrailingKeywordPattern match cuts UserName at the start of the match, dropping the
        // match and everything after it; e.g. with a match at index 12, only the first 12
        // characters stay.
        if (QueryBuilder2.TrailingKeywordPattern.IsMatch(query.UserName))
        {
            var matchResult = QueryBuilder2.TrailingKeywordPattern.Match(query.UserName);
            if (matchResult.Success)
            {
                var groups = matchResult.Groups[0];
                query.UserName = query.UserName.Substring(0, groups.Index);
            }
        }
        // Text that still matches LeadingKeywordPattern after the cut is wrapped as a derived
        // table aliased sp_paging_table, so the outer select * reads from it.
        if (QueryBuilder2.LeadingKeywordPattern.IsMatch(query.UserName))
        {
            query.UserName = $"( {query.UserName} ) sp_paging_table";
        }
        // The LIMIT operands are parameters at the positions the two paging values will take in
        // parms, read before the array grows. With two existing parameters and the symbol @ this
        // gives "Limit @2,@3".
        string sql = $@"{query.Password}select * from {query.UserName} Limit {GetParameterSymbol()}{parms.Length},{GetParameterSymbol()}{parms.Length + 1} {query.Database}";
        // This must run after the SQL text is built, because the text reads parms.Length. Example:
        // skip 20 and take 10 append 20 and 10, LIMIT's offset and row count.
        parms = parms.Concat(new object[] { skip, take }).ToArray();
        return sql;
    }

    public override long ExecuteCountQuery(IDbConnection connection, string tableName, object param, IDbTransaction transaction = null)
    {
        // The given text is sent as one batch followed by SELECT @@IDENTITY; Dapper's
        // ExecuteScalar converts the value it reads to long.
        tableName += ";SELECT @@IDENTITY";
        return connection.ExecuteScalar<long>(tableName, param, transaction);
    }
    public override string BuildTruncateSql()
    {
        // Fixed text with no input; every call returns the same string.
        return $"SELECT FOUND_ROWS()";
    }

    public override string BuildCreateSql()
    {
        // {0} is a composite-format item that is left for the caller to fill with a table name.
        return "DROP TABLE IF EXISTS {0}";
    }
    public override string BuildSelectSql(string tableName)
    {
        // tableName is not used, so the same fragment comes back for every table.
        return "/*sql-01*/";
    }
    #endregion

    #region  ========列操作 返回sql========
    public override string BuildDeleteSql(string tableName)
    {
        return "/*sql-02*/" + tableName + "/*sql-03*/";
    }

    public override string BuildInsertSql(string tableName)
    {
        return "/*sql-04*/" + tableName + "/*sql-05*/";
    }

    public override string BuildCheckSql(string tableName)
    {
        // Same fragments as BuildParameterName, so both return identical text for the same name;
        // BuildExistsSql differs only in its closing fragment.
        return "/*sql-06*/" + tableName + "/*sql-07*/";
    }

    public override string BuildExistsSql(string tableName)
    {
        return "/*sql-06*/" + tableName + "/*sql-08*/";
    }

    public override string BuildParameterName(string tableName)
    {
        return "/*sql-06*/" + tableName + "/*sql-07*/";
    }

    public override string BuildJoinSql(string tableName, string colName)
    {
        // colName is inserted twice, both times before tableName.
        return "/*sql-09*/" + colName + "/*sql-10*/" + colName + "/*sql-11*/" + tableName + "/*sql-12*/";
    }

    public override string BuildDeleteWhereSql(string tableName, string colName)
    {
        return "/*sql-13*/" + tableName + "/*sql-14*/" + colName + "/*sql-15*/";
    }

    public override string BuildInsertColumnsSql(string tableName, string colName)
    {
        // tableName is inserted six times and colName twice.
        return "/*sql-16*/" + tableName + "/*sql-17*/" + tableName + "/*sql-18*/" + tableName + "/*sql-19*/" + colName + "/*sql-20*/" + tableName + "/*sql-21*/" + tableName + "/*sql-22*/" + colName + "/*sql-20*/" + tableName + "/*sql-23*/";
    }

    public override string BuildDropTableSql(string tableName)
    {
        // tableName is inserted twice.
        return "/*sql-24*/" + tableName + "/*sql-25*/" + tableName + "/*sql-26*/";
    }
    #endregion

    #region ========表操作 返回sql========

    public override string BuildCreateTableSql(string tableName, List<IColumnDefinition> cols)
    {
        var tableDef = new StringBuilder();
        var descDef = new StringBuilder();
        // An empty list yields an empty string, with no fragments written at all.
        if (cols.Count > 0)
        {
            var pkName = string.Empty;
            tableDef.AppendLine("/*sql-27*/");
            tableDef.AppendLine("/*sql-09*/" + tableName + "/*sql-28*/" + tableName + "/*sql-29*/");
            foreach (IColumnDefinition column in cols)
            {
                // If more than one column is marked as a primary key, the last one in the list
                // wins. An auto-increment Int or Bigint is already the key in its own line.
                if (column.IsPk && !(column.AutoIncrement && (column.Type == ColumnType.Int || column.Type == ColumnType.Bigint)))
                {
                    pkName = column.Name;
                }
                // Every column line ends with a comma, the last one included; the key line, when
                // there is one, follows it.
                tableDef.AppendLine(GenerateTableDef(column) + ",");
                // Description lines are collected separately and only for columns whose
                // Description is not blank; they are emitted after the column block.
                if (!ConversionExtensions.IsBlank(column.Description))
                {
                    descDef.AppendLine("/*sql-30*/" + tableName + "/*sql-31*/" + column.Name + "/*sql-32*/" + column.Description + "/*sql-33*/" + tableName + "/*sql-34*/" + column.Name + "/*sql-15*/");
                }
            }

            // The key line is written only when some column set pkName; with no such column, the
            // block ends after the last column line.
            if (!ConversionExtensions.IsBlank(pkName))
            {
                tableDef = tableDef.AppendLine("/*sql-35*/" + tableName + "/*sql-36*/" + pkName + "/*sql-37*/");
            }
            // Order of the result: opening fragments, column lines, optional key line, this
            // closing fragment, the collected description lines, then the final fragment.
            tableDef.AppendLine("/*sql-38*/");
            tableDef.AppendLine(descDef.ToString());
            tableDef.AppendLine("/*sql-39*/");
        }
        return tableDef.ToString();
    }

    public override string BuildIndexSql(string tableName)
    {
        // The text ends with tableName, with no fragment after it.
        return "/*sql-40*/" + tableName + "/*sql-41*/" + tableName;
    }

    public override string BuildQuoteName(string tableName)
    {
        return "/*sql-42*/" + tableName + "/*sql-43*/" + tableName;
    }

    public override string BuildAddColumnSql(string tableName, IColumnDefinition col)
    {
        var sql = new StringBuilder();
        // The column definition comes from GenerateTableDef, which may set col.Precision to 0 for
        // a Decimal column.
        sql.AppendLine("/*sql-44*/" + tableName + "/*sql-14*/" + col.Name + "/*sql-45*/" + tableName + "/*sql-46*/" + GenerateTableDef(col) + "/*sql-47*/");
        sql.AppendLine("/*sql-27*/");
        // Unlike BuildCreateTableSql, this description line is written even when Description is
        // blank; a null Description concatenates as empty text.
        sql.AppendLine("/*sql-30*/" + tableName + "/*sql-31*/" + col.Name + "/*sql-32*/" + col.Description + "/*sql-33*/" + tableName + "/*sql-34*/" + col.Name + "/*sql-15*/");
        sql.AppendLine("/*sql-39*/");
        return sql.ToString();
    }

    public override string BuildExistsWhereSql(string tableName, string colName)
    {
        return "/*sql-48*/" + tableName + "/*sql-49*/" + colName + "/*sql-50*/";
    }

    public override string BuildDropColumnSql(string tableName, string colName)
    {
        var sql = new StringBuilder();
        // Four lines, each built from fixed fragments; colName closes the first and third lines.
        sql.AppendLine("/*sql-51*/" + tableName + "/*sql-14*/" + colName + "/*sql-45*/" + tableName + "/*sql-52*/" + colName);
        sql.AppendLine("/*sql-27*/");
        sql.AppendLine("/*sql-53*/" + tableName + "/*sql-31*/" + colName + "/*sql-54*/" + tableName + "/*sql-55*/" + colName);
        sql.AppendLine("/*sql-39*/");
        return sql.ToString();
    }

    public override string BuildAlterColumnSql(string tableName, ColumnMapping col)
    {
        var sql = new StringBuilder();
        // ColumnMapping is passed to GenerateTableDef, so it is usable as an IColumnDefinition.
        sql.AppendLine("/*sql-56*/" + tableName + "/*sql-57*/" + col.Name + "/*sql-58*/" + tableName + "/*sql-59*/" + GenerateTableDef(col) + "/*sql-47*/");
        sql.AppendLine("/*sql-27*/");
        // Description goes in whether it is blank or not, as in BuildAddColumnSql.
        sql.AppendLine("/*sql-53*/" + tableName + "/*sql-31*/" + col.Name + "/*sql-60*/" + col.Description + "/*sql-61*/" + tableName + "/*sql-55*/" + col.Name);
        sql.AppendLine("/*sql-39*/");
        return sql.ToString();
    }

    /// <summary>
    /// Returns the name and the type's text, followed by size and nullability text. E.g. a Varchar
    /// column named Title with Length 50, and neither IsPk nor NotNull set, gives Title, the type
    /// text, then (50) NULL.
    /// </summary>
    private string GenerateTableDef(IColumnDefinition col)
    {
        string def = $"{col.Name} {col.Type}";
        switch (col.Type)
        {
            case ColumnType.Varchar:
            case ColumnType.Nvarchar:
                // For string types a primary key is always NOT NULL, even when NotNull is false.
                if (col.IsPk || col.NotNull)
                {
                    def += $"({col.Length}) NOT NULL";
                }
                else
                {
                    def += $"({col.Length}) NULL";
                }
                break;
            case ColumnType.Int:
            case ColumnType.Bigint:
                // An auto-increment integer becomes the key in its own definition, and no default
                // or nullability is written; this is why BuildCreateTableSql leaves such a column
                // out of pkName.
                if (col.AutoIncrement)
                {
                    def += " PRIMARY KEY AUTOINCREMENT";
                }
                else
                {
                    // A DefaultValue wins over nullability: with a default, neither NOT NULL nor
                    // NULL is written, and the value goes in as its unquoted text.
                    if (col.DefaultValue != null)
                    {
                        def += $" DEFAULT {col.DefaultValue}";
                    }
                    else
                    {
                        if (col.IsPk || col.NotNull)
                        {
                            def += " NOT NULL";
                        }
                        else
                        {
                            def += " NULL";
                        }
                    }
                }
                break;
            case ColumnType.Decimal:
                // A missing Precision is written back to col as 0, so the caller's object changes;
                // e.g. Length 18 with no Precision gives (18,0).
                if (ConversionExtensions.IsNullOrEmpty(col.Precision))
                {
                    col.Precision = 0;
                }
                def += $"({col.Length},{col.Precision})";
                //处理默认值
                if (col.DefaultValue != null)
                {
                    def += $" DEFAULT {col.DefaultValue}";
                }
                else
                {
                    // Only NotNull counts here; IsPk does not force NOT NULL as it does for the
                    // string and integer types.
                    if (col.NotNull)
                    {
                        def += " NOT NULL";
                    }
                    else
                    {
                        def += " NULL";
                    }
                }
                break;
            default://date小数
                // Every other type gets no size, only NULL or NOT NULL, taken from NotNull.
                if (col.NotNull)
                {
                    def += " NOT NULL";
                }
                else
                {
                    def += " NULL";
                }
                break;
        }
        return def;
    }

    public override string BuildColumnTypeSql(int v, string ss)
    {
        // Only text that starts with this prefix, in any letter case, is passed through
        // Regex.Replace; any other text comes back unchanged.
        if (ss.IndexOf("SELECT Count(1) FROM", System.StringComparison.CurrentCultureIgnoreCase) == 0)
        {
            ss = Regex.Replace(ss, "SELECT Count(1) FROM", $"SELECT Count({v.ToString()}) FROM", RegexOptions.IgnoreCase);
        }
        return ss;
    }
    #endregion
}
