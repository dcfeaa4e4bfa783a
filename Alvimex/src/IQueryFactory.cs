using System;
using System.Linq.Expressions;

/// <summary>
/// One sets the typed predicate of a delete, the other the table it deletes from.
/// </summary>
public interface IQueryFactory<T0>
{
    DeleteBuilder<T0> CreateEntityQuery(Expression<Func<T0, bool>> predicate);
    DeleteBuilder<T0> CreateEntityQueryFromSql(string tableName);
}
