/*
 * Collects into a set every sub-expression that the predicate accepts, but only when nothing
 * visited beneath it was rejected. Each node is tested after its base visit, and any rejection
 * makes every enclosing node skip the test and stay out of the set. For a + b with b rejected, a
 * is collected, b is not, and a + b is never tested.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

internal sealed class ExpressionCollector : ExpressionRewriter
{
    private Func<Expression, bool> canCollect;
    private HashSet<Expression> matches;
    private bool childRejected;

    internal ExpressionCollector(Func<Expression, bool> canCollect)
    {
        this.canCollect = canCollect;
    }

    internal HashSet<Expression> CollectMatches(Expression expression)
    {
        this.matches = new HashSet<Expression>();
        this.Visit(expression);
        return this.matches;
    }

    protected override Expression Visit(Expression expression)
    {
        if (expression != null)
        {
            // The incoming flag may come from an earlier sibling, so it is saved and reset. This
            // node's outcome then depends only on its own subtree.
            bool outerRejected = this.childRejected;
            this.childRejected = false;
            base.Visit(expression);
            if (!this.childRejected)
            {
                if (this.canCollect(expression))
                {
                    this.matches.Add(expression);
                }
                else
                {
                    this.childRejected = true;
                }
            }
            // Merges the saved flag back in, so the parent still sees a rejection from any earlier
            // sibling.
            this.childRejected |= outerRejected;
        }
        return expression;
    }
}
