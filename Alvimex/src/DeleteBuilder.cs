/*
 * Assembles a delete statement in two steps: the fluent setters store a predicate and a table
 * name, then Build turns the predicate into a where clause and returns the finished text and its
 * arguments as a QueryBuilder2.
 */
using Alvimex.Db;

public sealed class DeleteBuilder<T> : SqlBuilder<T>, IQueryFactory<T>
{
    public DeleteBuilder(ISqlBuilder sqlBuilder) : base(sqlBuilder)
    {

    }
    public DeleteBuilder<T> CreateEntityQuery(System.Linq.Expressions.Expression<System.Func<T, bool>> predicate)
    {
        this.DeleteExpression = predicate;
        return this;
    }
    public DeleteBuilder<T> CreateEntityQueryFromSql(string tableName)
    {
        this.TableOrView = tableName;
        return this;
    }
    public override QueryBuilder2 Build()
    {
        // Runs before the statement is assembled, because the next lines read SqlWhere and
        // Arguments after this call.
        this.WhereBuilder(this.DeleteExpression);
        base.SQL = IntegrityChecker.auu(1244148480) + this.TableOrView + IntegrityChecker.auu(1244167128) + this.SqlWhere;
        QueryBuilder2 query = new QueryBuilder2(this.SQL, this.Arguments);
        return query;
    }
}
