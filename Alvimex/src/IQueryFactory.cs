using System;
using System.Linq.Expressions;

/// <summary>
/// One factory builds a delete from a typed predicate, the other from raw SQL text.
/// </summary>
public interface IQueryFactory<T0>
{
    DeleteBuilder<T0> CreateEntityQuery(Expression<Func<T0, bool>> predicate);
    DeleteBuilder<T0> CreateEntityQueryFromSql(string predicate);
}
