/*
 * Rewrites an expression tree by running the subtrees that can be computed now and putting their
 * results back as constants. Evaluate first asks ExpressionCollector, using the chosen predicate,
 * for the set of candidate nodes and keeps that set in a field. Visit then walks the tree,
 * replacing each candidate it reaches and otherwise recursing through ExpressionRewriter. Because
 * the set is shared state, Evaluate must run before Visit, and each call replaces the set.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

public sealed class PartialEvaluator : ExpressionRewriter
{
    private Func<Expression, bool> canBeEvaluated;
    private HashSet<Expression> candidates;

    public PartialEvaluator()
        : this(CanBeEvaluatedLocally)
    {
    }

    public PartialEvaluator(Func<Expression, bool> canBeEvaluated)
    {
        this.canBeEvaluated = canBeEvaluated;
    }

    public Expression Evaluate(Expression expression)
    {
        candidates = new ExpressionCollector(canBeEvaluated).CollectMatches(expression);
        return Visit(expression);
    }

    protected override Expression Visit(Expression expression)
    {
        Expression result;
        bool isNull = expression == null;

        if (isNull)
        {
            result = null;
        }
        else
        {
            bool isCandidate = candidates.Contains(expression);

            if (isCandidate)
            {
                result = EvaluateNode(expression);
            }
            else
            {
                result = base.Visit(expression);
            }
        }

        return result;
    }

    private Expression EvaluateNode(Expression expression)
    {
        LambdaExpression lambda;
        Delegate compiled;
        Expression result;
        bool isConstant = expression.NodeType == ExpressionType.Constant;

        if (isConstant)
        {
            result = expression;
        }
        else
        {
            lambda = Expression.Lambda(expression, Array.Empty<ParameterExpression>());
            compiled = lambda.Compile();
            // Wraps the node in a parameterless lambda, then compiles and runs it. The constant
            // keeps the node's static Type so that a parent expecting, say, int? still
            // type-checks; a candidate 2 + 3 becomes Constant(5).
            result = Expression.Constant(compiled.DynamicInvoke(null), expression.Type);
        }

        return result;
    }

    /// <summary>
    /// Any node except a ParameterExpression qualifies, because a lambda parameter has no value
    /// until the lambda is invoked.
    /// </summary>
    private static bool CanBeEvaluatedLocally(Expression expression)
    {
        return !(expression.NodeType == ExpressionType.Parameter);
    }
}
