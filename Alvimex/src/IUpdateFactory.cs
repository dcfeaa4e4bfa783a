/*
 * Creates an UpdateBuilder<T0> from either an entity-to-entity lambda or a filter predicate.
 */
using System;
using System.Linq.Expressions;

public interface IUpdateFactory<T0>
{
    UpdateBuilder<T0> CreateUpdate(Expression<Func<T0, T0>> expression);
    UpdateBuilder<T0> CreateUpdateWhere(Expression<Func<T0, bool>> predicate);
}
