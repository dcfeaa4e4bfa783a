/*
 * Assembles a parameterized UPDATE for entity type T from a table name, SET assignments and a
 * WHERE predicate, and returns the text with its arguments as a QueryBuilder2. The With and Create
 * methods only store their input and return the builder for chaining. Build applies the dictionary
 * first and the member-init lambda second, so when both are given the lambda step reassigns SqlSet
 * and Arguments.
 */
using Alvimex.Comm;
using Alvimex.Db;
using System;
using System.Collections.Generic;
using System.Linq;

public sealed class UpdateBuilder<T> : SqlBuilder<T>, IUpdateFactory<T>
{
    protected Dictionary<string, object> filters = new Dictionary<string, object>();

    public UpdateBuilder(ISqlBuilder sqlAdapter)
       : base(sqlAdapter)
    {
    }

    public UpdateBuilder<T> CreateUpdate(System.Linq.Expressions.Expression<Func<T, T>> expression)
    {
        this.SetExpression = expression;
        return this;
    }

    public UpdateBuilder<T> CreateUpdateWhere(System.Linq.Expressions.Expression<Func<T, bool>> predicate)
    {
        this.WhereExpression = predicate;
        return this;
    }

    protected void ApplyExpression(System.Linq.Expressions.LambdaExpression expression)
    {
        this.Init();
        // The cast requires the lambda body to be an object initializer such as new T { Name = x
        // }; any other body throws InvalidCastException.
        System.Linq.Expressions.MemberInitExpression memberInitExpression = (System.Linq.Expressions.MemberInitExpression)expression.Body;
        this.VisitMemberInit(memberInitExpression);
        this.Arguments = this._args.ToArray();
        // Only the top entry of the parts stack becomes the SET text, or null when the visit
        // pushed nothing.
        this.SqlSet = this._parts.Count > 0 ? this._parts.Pop() : null;
    }

    /// <summary>
    /// 指定键值对参数
    /// </summary>
    /// <param name="keyValues">键值对值</param>
    public UpdateBuilder<T> WithValues(Dictionary<string, object> keyValues)
    {
        this.filters = keyValues;
        return this;
    }

    /// <summary>
    /// 指定表或视图名称
    /// </summary>
    /// <param name="tableOrViewName">表或视图名称</param>
    public UpdateBuilder<T> WithTable(string tableOrViewName)
    {
        this.TableOrView = tableOrViewName;
        return this;
    }

    protected void AppendDictionarySets(Dictionary<string, object> keyValues)
    {
        this.Init();
        string prefix = this._sqlAdapter.GetParameterSymbol();
        foreach (KeyValuePair<string, object> current in keyValues)
        {
            this._args.Add(current.Value);
            // Each value goes into the argument list, and its placeholder uses that value's
            // position, so the first pair gets index 0 and the second gets 1.
            this._parts.Push(string.Format(IntegrityChecker.auu(1244153135), current.Key, prefix, this._args.Count - 1));
        }
        this.Arguments = this._args.ToArray();
        // Joining a Stack enumerates it newest first, so the assignments appear in reverse
        // dictionary order while each keeps its own index.
        this.SqlSet = string.Join(IntegrityChecker.auu(1244147553), this._parts);
    }

    public override QueryBuilder2 Build()
    {
        if (this.filters.Count > 0)
        {
            this.AppendDictionarySets(this.filters);
        }
        if (this.SetExpression != null)
        {
            this.ApplyExpression(this.SetExpression);
        }
        // The WHERE step runs even when no predicate was set, so WhereBuilder then receives null.
        this.WhereBuilder(this.WhereExpression);
        this.SQL = IntegrityChecker.auu(1244138367) + this.TableOrView + IntegrityChecker.auu(1244167432) + this.SqlSet + IntegrityChecker.auu(1244167128) + this.SqlWhere;
        LogHelper.Debug(IntegrityChecker.auu(1244179675), this.SQL, string.Join(IntegrityChecker.auu(1244138414), this.Arguments.ToArray<object>()));
        return new QueryBuilder2(this.SQL, this.Arguments);
    }
}
