/*
 * Fluent contract over T0 where every member returns QueryBuilder<T0>, so calls chain, with
 * lambdas choosing columns for Select, Where and ordering.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Alvimex.Db;

public interface IQueryBuilder<T0>
{
    QueryBuilder<T0> Select<TResult>(Expression<Func<T0, TResult>> expression);
    QueryBuilder<T0> Select(string distinct);
    QueryBuilder<T0> From(string table);
    QueryBuilder<T0> Top(int count);
    QueryBuilder<T0> Where(Expression<Func<T0, bool>> expression);
    QueryBuilder<T0> Count();
    QueryBuilder<T0> OrderBy<TProperty>(Expression<Func<T0, TProperty>> expression);
    QueryBuilder<T0> OrderByDescing<TProperty>(Expression<Func<T0, TProperty>> expression);
    /// <summary>
    /// Takes several sort keys at once, each OrderKey paired with an untyped LambdaExpression.
    /// </summary>
    QueryBuilder<T0> OrderBy(Dictionary<OrderKey, LambdaExpression> orders);
}
