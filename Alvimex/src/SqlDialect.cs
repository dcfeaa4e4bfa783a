/*
 * Overrides SqlDialect2's hooks to supply one database's SQL text, value conversion and provider
 * factory. Each Build method joins fixed fragments returned by IntegrityChecker.auu with the table
 * name, column or condition it is given. BuildCreateTableSql and BuildAddColumnSql share
 * BuildColumnDefinition to render a single column, so a rule change there affects both. The
 * provider factory is resolved lazily and cached in a field, and ExecuteCountQuery runs its
 * statement through Dapper.
 */
using Dapper;
using Alvimex.Comm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

public sealed class SqlDialect : SqlDialect2
{
    /// <summary>
    /// Cached factory; null means it is not yet resolved, which GetProviderFactory checks on every
    /// call.
    /// </summary>
    private DbProviderFactory providerFactory;

    public SqlDialect()
    {
        // Resolves at construction time. The other constructor may store null, which defers
        // resolution to the first GetProviderFactory call.
        providerFactory = GetProviderFactory();
    }

    public SqlDialect(DbProviderFactory factory)
    {
        providerFactory = factory;
    }

    public override DbProviderFactory GetProviderFactory()
    {
        bool missing = providerFactory == null;

        if (missing)
        {
            // Runs only while the cache is null. The result is stored so that later calls skip
            // ResolveProviderFactory.
            providerFactory = ResolveProviderFactory(new string[] { IntegrityChecker.auu(1244178774) });
        }

        DbProviderFactory factory = providerFactory;
        return factory;
    }

    public override object BuildValueSql(object value)
    {
        // value must be non-null because GetType is called on it directly. A uint is widened to
        // long so its full range fits, e.g. 4000000000u becomes 4000000000L. A Guid becomes its
        // string text, and any other type goes to the base class.
        bool isUInt = value.GetType() == typeof(uint);
        object result;

        if (isUInt)
        {
            result = (long)(uint)value;
        }
        else
        {
            bool isGuid = value.GetType() == typeof(Guid);

            if (isGuid)
            {
                result = value.ToString();
            }
            else
            {
                result = base.BuildValueSql(value);
            }
        }

        return result;
    }

    public override long ExecuteCountQuery(IDbConnection connection, string sql, object param, IDbTransaction transaction)
    {
        // Appends a fixed fragment to the caller's SQL before running it. Dapper's
        // ExecuteScalar<long> converts the first column of the first row into the returned count.
        sql += IntegrityChecker.auu(1244178885);
        long count = SqlMapper.ExecuteScalar<long>(connection, sql, param, transaction, null, null);
        return count;
    }

    public override string BuildTruncateSql()
    {
        return IntegrityChecker.auu(1244154421);
    }

    public override string BuildSelectSql(string tableName)
    {
        return IntegrityChecker.auu(1244178937);
    }

    public override string BuildDeleteSql(string tableName)
    {
        // The table name sits between a fixed prefix and suffix; the Build methods below follow
        // the same pattern, each with its own fragments.
        string sql = IntegrityChecker.auu(1244161998) + tableName + IntegrityChecker.auu(1244162024);
        return sql;
    }

    public override string BuildExistsWhereSql(string tableName, string where)
    {
        string sql = IntegrityChecker.auu(1244179021) + tableName + IntegrityChecker.auu(1244147436);
        return sql;
    }

    public override string BuildCheckSql(string tableName)
    {
        string sql = IntegrityChecker.auu(1244178956) + tableName + IntegrityChecker.auu(1244147436);
        return sql;
    }

    public override string BuildExistsSql(string tableName)
    {
        string sql = IntegrityChecker.auu(1244179164) + tableName + IntegrityChecker.auu(1244147436);
        return sql;
    }

    public override string BuildParameterName(string name)
    {
        string sql = IntegrityChecker.auu(1244179117) + name + IntegrityChecker.auu(1244147436);
        return sql;
    }

    public override string BuildJoinSql(string first, string second)
    {
        // second is written before first in the output, the reverse of the parameter order.
        string sql = IntegrityChecker.auu(1244179322) + second + IntegrityChecker.auu(1244179214) + first + IntegrityChecker.auu(1244155645);
        return sql;
    }

    public override string BuildDeleteWhereSql(string tableName, string where)
    {
        // The where text is inserted as given, between fragments that follow the table name.
        string sql = IntegrityChecker.auu(1244179241) + tableName + IntegrityChecker.auu(1244179414) + where + IntegrityChecker.auu(1244179454);
        return sql;
    }

    public override string BuildCreateTableSql(string tableName, List<IColumnDefinition> columns)
    {
        StringBuilder builder = new StringBuilder();
        // An empty column list produces an empty string rather than a statement.
        bool hasColumns = columns.Count > 0;

        if (hasColumns)
        {
            builder.AppendLine(IntegrityChecker.auu(1244179337) + tableName + IntegrityChecker.auu(1244167911));
            foreach (IColumnDefinition column in columns)
            {
                // Every column line ends with the separator fragment, including the last one,
                // which the next step removes.
                builder.AppendLine(BuildColumnDefinition(column) + IntegrityChecker.auu(1244138414));
            }

            bool hasSeparator = columns.Count > 0;

            if (hasSeparator)
            {
                // Removes one character at the last occurrence of the separator, which drops only
                // the separator after the final column; with columns a and b, the one after b
                // goes.
                builder.Remove(builder.ToString().LastIndexOf(IntegrityChecker.auu(1244138414)), 1);
            }

            builder.AppendLine(IntegrityChecker.auu(1244157002));
        }

        string sql = builder.ToString();
        return sql;
    }

    public override string BuildIndexSql(string tableName)
    {
        // Appends the table name after a single fixed prefix.
        string sql = IntegrityChecker.auu(1244179357) + tableName;
        return sql;
    }

    public override string BuildAddColumnSql(string tableName, IColumnDefinition column)
    {
        // Renders the new column with the same rules that BuildCreateTableSql uses.
        string sql = IntegrityChecker.auu(1244164664) + tableName + IntegrityChecker.auu(1244179385) + BuildColumnDefinition(column) + IntegrityChecker.auu(1244161337);
        return sql;
    }

    private string BuildColumnDefinition(IColumnDefinition column)
    {

        // Starts as name, fragment, upper-cased enum name and fragment, so ColumnType.Varchar
        // contributes VARCHAR. Some cases below replace this start entirely.
        string definition = column.Name + IntegrityChecker.auu(1244139015) + column.Type.ToString().ToUpper() + IntegrityChecker.auu(1244139015);
        switch (column.Type)
        {
            case Alvimex.Db.ColumnType.Varchar:
            case Alvimex.Db.ColumnType.Nvarchar:

                // IsPk is checked before NotNull, and each branch formats Length into its own
                // fragment.
                if (column.IsPk)
                {
                    definition += string.Format(IntegrityChecker.auu(1244179530), column.Length);
                }
                else if (column.NotNull)
                {
                    definition += string.Format(IntegrityChecker.auu(1244152116), column.Length);
                }
                else
                {
                    definition += string.Format(IntegrityChecker.auu(1244152283), column.Length);
                }

                break;

            case Alvimex.Db.ColumnType.Int:

                // For an int that is not auto-increment, a DefaultValue takes precedence;
                // otherwise IsPk or NotNull select the same fragment, and the remaining case gets
                // the other one.
                if (!column.AutoIncrement)
                {
                    if (column.DefaultValue != null)
                    {
                        definition += string.Format(IntegrityChecker.auu(1244152203), column.DefaultValue);
                    }
                    else if (column.IsPk || column.NotNull)
                    {
                        definition += IntegrityChecker.auu(1244152220);
                    }
                    else
                    {
                        definition += IntegrityChecker.auu(1244152236);
                    }
                }
                else
                {
                    // An auto-increment column discards the type text built above. It keeps only
                    // the name, or an empty string when Name is null, plus one fixed fragment.
                    definition = column.Name ?? string.Empty;

                    definition += IntegrityChecker.auu(1244179565);

                }

                break;

            case Alvimex.Db.ColumnType.None:

                // None emits no type text: the definition is rebuilt from the name alone, with
                // IsPk checked before DefaultValue and NotNull.
                if (column.IsPk)
                {
                    definition = column.Name + IntegrityChecker.auu(1244179487);
                }
                else if (column.DefaultValue != null)
                {
                    definition = string.Format(IntegrityChecker.auu(1244179515), column.Name, column.DefaultValue);
                }
                else if (column.NotNull)
                {
                    definition = column.Name + IntegrityChecker.auu(1244152220);
                }
                else
                {
                    definition = column.Name + IntegrityChecker.auu(1244152236);
                }

                break;

            case Alvimex.Db.ColumnType.Decimal:

                // Writes 0 back into the caller's column when Precision is empty, so the
                // definition object changes as a side effect. Length 10 with no precision formats
                // 10 and 0.
                if (ConversionExtensions.IsNullOrEmpty(column.Precision))
                {
                    column.Precision = 0;
                }

                definition += string.Format(IntegrityChecker.auu(1244152248), column.Length, column.Precision);

                if (column.DefaultValue != null)
                {
                    definition += string.Format(IntegrityChecker.auu(1244152203), column.DefaultValue);
                }
                else if (column.NotNull)
                {
                    definition += IntegrityChecker.auu(1244152220);
                }
                else
                {
                    definition += IntegrityChecker.auu(1244152236);
                }

                break;

            default:
                {
                    // Any other type gets only the NotNull fragment or the other fragment, with no
                    // length and no default value.
                    if (column.NotNull)
                    {
                        definition += IntegrityChecker.auu(1244152220);
                    }
                    else
                    {
                        definition += IntegrityChecker.auu(1244152236);
                    }
                    break;
                }
        }

        return definition;
    }
}
