/*
 * Supplies the SQLite dialect for the data layer by overriding the SqlDialect2 builders. Most
 * builders assemble a statement by joining fixed pieces fetched from IntegrityChecker.auu with
 * table names, column names and the symbol from GetParameterSymbol. The provider factory is kept
 * in a field and resolved by type name only when none was supplied. BuildCreateTableSql,
 * BuildAddColumnSql and BuildAlterColumnSql share GetFieldNameSqlByField, which turns one column
 * definition into its type, length, default and nullability text.
 */
using Alvimex.Db;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;

/// <summary>
/// SQLite数据库
/// </summary>
public sealed class SqlDialect3 : SqlDialect2
{
    /// <summary>
    /// Provider
    /// </summary>
    DbProviderFactory providerFactory;

    /// <summary>
    /// 构造
    /// </summary>
    public SqlDialect3()
        : base()
    {
        // Resolves the SQLite factory during construction, because the field is still null when
        // GetProviderFactory runs here.
        this.providerFactory = GetProviderFactory();
    }

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="provider"></param>
    public SqlDialect3(DbProviderFactory provider)
    {
        // A null provider is accepted; GetProviderFactory then resolves the default factory on
        // first use.
        this.providerFactory = provider;
    }

    /// <summary>
    /// 重写参数值
    /// </summary>
    /// <param name="paraValue"></param>
    /// <returns></returns>
    public override object BuildValueSql(object paraValue)
    {
        object _value;
        // Guid values are passed on as their string form; every other type goes through the base
        // class conversion, which passes a null paraValue on as it is.
        if (paraValue?.GetType() == typeof(Guid))
        {
            _value = paraValue.ToString();
        }
        else
        {
            _value = base.BuildValueSql(paraValue);
        }
        return _value;
    }

    /// <summary>
    /// Provider
    /// </summary>
    /// <returns></returns>
    public override DbProviderFactory GetProviderFactory()
    {
        // The factory is resolved from the System.Data.SQLite type name and cached; as long as the
        // field stays null, each call tries again.
        if (this.providerFactory == null)
        {
            this.providerFactory = ResolveProviderFactory(new string[] { "System.Data.SQLite.SQLiteFactory, System.Data.SQLite" });
        }
        return this.providerFactory;
    }

    /// <summary>
    /// 字段名转义
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public override string QuoteIdentifier(string name)
    {
        // The fetched text is used as a composite format string, with the name placed at {0}.
        string _sql = string.Format(IntegrityChecker.auu(1244154425), name);
        return _sql;
    }

    public override string BuildTruncateSql()
    {
        return IntegrityChecker.auu(1244154421);
    }

    public override string BuildCreateSql()
    {
        return IntegrityChecker.auu(1244154599);
    }

    public override string BuildSelectSql(string tableName)
    {
        // Here and in the other builders that take tableName, the name is inserted as given; only
        // BuildCreateTableSql and BuildIndexSql pass it through QuoteIdentifier first.
        string _sql = IntegrityChecker.auu(1244154528) + tableName + IntegrityChecker.auu(1244154645);
        return _sql;
    }

    public override string BuildDeleteSql(string tableName)
    {
        // The parameter placeholder comes from GetParameterSymbol rather than a literal character.
        string _sql = string.Concat(new string[] { IntegrityChecker.auu(1244154668), GetParameterSymbol(), IntegrityChecker.auu(1244155137), tableName, IntegrityChecker.auu(1244147436) });
        return _sql;
    }

    public override string BuildInsertSql(string tableName)
    {
        string _sql = IntegrityChecker.auu(1244155337) + tableName + IntegrityChecker.auu(1244154645);
        return _sql;
    }

    public override string BuildCheckSql(string tableName)
    {
        // BuildCheckSql and BuildExistsSql use the same pieces except the last one.
        string _sql = string.Concat(new string[] { IntegrityChecker.auu(1244155266), tableName, IntegrityChecker.auu(1244155478), GetParameterSymbol(), IntegrityChecker.auu(1244155507) });
        return _sql;
    }

    public override string BuildExistsSql(string tableName)
    {
        string _sql = string.Concat(new string[] { IntegrityChecker.auu(1244155266), tableName, IntegrityChecker.auu(1244155478), GetParameterSymbol(), IntegrityChecker.auu(1244155415) });
        return _sql;
    }

    public override string BuildParameterName(string tableName)
    {
        string _sql = string.Concat(new string[] { IntegrityChecker.auu(1244155266), tableName, IntegrityChecker.auu(1244155478), GetParameterSymbol(), IntegrityChecker.auu(1244155415) });
        return _sql;
    }

    public override string BuildJoinSql(string tableName, string other)
    {
        string _sql = IntegrityChecker.auu(1244155445) + other + IntegrityChecker.auu(1244155607) + tableName + IntegrityChecker.auu(1244155645);
        return _sql;
    }

    public override string BuildDeleteWhereSql(string tableName, string field)
    {
        string _sql = string.Concat(new string[] { IntegrityChecker.auu(1244155535), GetParameterSymbol(), IntegrityChecker.auu(1244155655), tableName, IntegrityChecker.auu(1244155680), field, IntegrityChecker.auu(1244147436) });
        return _sql;
    }

    public override string BuildInsertColumnsSql(string tableName, string columns)
    {
        string _sql = IntegrityChecker.auu(1244155852) + tableName + IntegrityChecker.auu(1244155875);
        return _sql;
    }

    public override string BuildDropTableSql(string tableName)
    {
        string _sql = IntegrityChecker.auu(1244155798) + tableName + IntegrityChecker.auu(1244161337);
        return _sql;
    }

    /// <summary>
    /// 建表语句
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="fields"></param>
    /// <returns></returns>
    public override string BuildCreateTableSql(string tableName, List<IColumnDefinition> fields)
    {
        StringBuilder _sb = new StringBuilder();
        // An empty field list yields an empty string rather than a statement.
        if (fields.Count > 0)
        {
            // The table name is quoted, but each column line uses col.Name unquoted; only the key
            // column is quoted, in the key clause below.
            tableName = QuoteIdentifier(tableName);
            string _pk = string.Empty;
            _sb.AppendLine(string.Concat(IntegrityChecker.auu(1244155445), tableName, IntegrityChecker.auu(1244147576)));
            // Only the last column marked IsPk becomes the key; if several columns are marked, the
            // earlier ones are overwritten. An auto-increment Int is already declared the key in
            // its own line, so it adds no second key clause.
            foreach (IColumnDefinition ci in fields)
            {
                if (ci.IsPk && !(ci.AutoIncrement && ci.Type == ColumnType.Int))
                {
                    _pk = ci.Name;
                }
                // Each column line is its DDL, a fixed separator, the column's Description and a
                // fixed line ending.
                _sb.AppendLine(string.Concat(GetFieldNameSqlByField(ci), IntegrityChecker.auu(1244155831), ci.Description, IntegrityChecker.auu(1244151878)));
            }
            // No key clause is written when no qualifying column is marked, for example when the
            // only key is an auto-increment Int.
            if (!ConversionExtensions.IsBlank(_pk))
            {
                _pk = QuoteIdentifier(_pk);
                _sb = _sb.AppendLine(string.Concat(IntegrityChecker.auu(1244151889), _pk, IntegrityChecker.auu(1244147568)));
            }
            // The closing text goes on its own line after any key clause.
            _sb.AppendLine(IntegrityChecker.auu(1244151908));
        }
        return _sb.ToString();
    }

    public override string BuildIndexSql(string tableName)
    {
        tableName = QuoteIdentifier(tableName);
        string _sql = string.Concat(IntegrityChecker.auu(1244151828), tableName, IntegrityChecker.auu(1244161337));
        return _sql;
    }

    public override string BuildAddColumnSql(string tableName, IColumnDefinition col)
    {
        // Uses the same column text as a BuildCreateTableSql line (DDL, separator, Description),
        // followed by the same trailing piece as BuildSelectSql.
        string _sql = IntegrityChecker.auu(1244151856) + tableName + IntegrityChecker.auu(1244152005) + GetFieldNameSqlByField(col) + IntegrityChecker.auu(1244155831) + col.Description + IntegrityChecker.auu(1244154645);
        return _sql;
    }

    public override string BuildDropColumnSql(string tableName, string columnName)
    {
        string _sql = IntegrityChecker.auu(1244151856) + tableName + IntegrityChecker.auu(1244152022) + columnName + IntegrityChecker.auu(1244161337);
        return _sql;
    }

    public override string BuildAlterColumnSql(string tableName, ColumnMapping col)
    {
        // ColumnMapping is passed as an IColumnDefinition, so an empty decimal precision on it is
        // set to 0 by GetFieldNameSqlByField.
        string _sql = IntegrityChecker.auu(1244151856) + tableName + IntegrityChecker.auu(1244152058) + GetFieldNameSqlByField(col) + IntegrityChecker.auu(1244155831) + col.Description + IntegrityChecker.auu(1244154645);
        return _sql;
    }

    public override string BuildExistsWhereSql(string tableName, string field)
    {
        string _sql = string.Concat(new string[] { IntegrityChecker.auu(1244151947), GetParameterSymbol(), IntegrityChecker.auu(1244152145), tableName, IntegrityChecker.auu(1244152184), field, IntegrityChecker.auu(1244152066) });
        return _sql;
    }

    /// <summary>
    /// 通过属性获取列名Sql
    /// </summary>
    /// <returns></returns>
    /// <param name="col"></param>
    private string GetFieldNameSqlByField(IColumnDefinition col)
    {
        // 构建字段级DDL
        string _fieldDDL = $"{col.Name} {col.Type}";

        // 根据类型处理长度和默认值
        switch (col.Type)
        {
            // The interpolated type is the enum member's name. Text types add the length and also
            // add NOT NULL for a key or when NotNull is true, where null counts as false; a key
            // Name of length 50 gives "Name Varchar (50) NOT NULL".
            case ColumnType.Varchar:
            case ColumnType.Nvarchar:
                if (col.IsPk || col.NotNull == true)
                {
                    _fieldDDL += $" ({col.Length}) NOT NULL";
                }
                else
                {
                    _fieldDDL += $" ({col.Length})";
                }
                break;
            case ColumnType.Int:
                // The checks run in order: auto-increment first, then a default, then the key or
                // NotNull flag. A default therefore suppresses NOT NULL: Age with default 0 and
                // NotNull true gives "Age Int DEFAULT '0'".
                if (col.AutoIncrement)
                {
                    _fieldDDL += " PRIMARY KEY autoincrement NOT NULL";
                }
                else if (col.DefaultValue != null)
                {
                    // Defaults are written in single quotes whatever the value's type.
                    _fieldDDL += $" DEFAULT '{col.DefaultValue}'";
                }
                else if (col.IsPk || col.NotNull == true)
                {
                    _fieldDDL += $" NOT NULL";
                }
                else
                {
                    _fieldDDL += $" NULL";
                }
                break;
            case ColumnType.Decimal:
                // Writes 0 back onto the caller's column object when its precision counts as
                // empty; Price with Length 10 and no precision gives "Price Decimal (10,0)".
                if (ConversionExtensions.IsNullOrEmpty(col.Precision))
                {
                    col.Precision = 0;
                }
                _fieldDDL += $" ({col.Length},{col.Precision})";
                // Unlike the text and Int cases, IsPk does not force NOT NULL for decimals.
                if (col.DefaultValue != null)
                {
                    _fieldDDL += $" DEFAULT '{col.DefaultValue}'";
                }
                else if (col.NotNull == true)
                {
                    _fieldDDL += $" NOT NULL";
                }
                else
                {
                    _fieldDDL += $" NULL";
                }
                break;
            default:
                // Any other type gets no length, only NOT NULL or NULL.
                if (col.NotNull == true)
                {
                    _fieldDDL += $" NOT NULL";
                }
                else
                {
                    _fieldDDL += $" NULL";
                }
                break;
        }
        return _fieldDDL;
    }
}
