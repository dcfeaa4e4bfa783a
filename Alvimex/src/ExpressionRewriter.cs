using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;

/// <summary>
/// Walks an expression tree node by node. Each Visit method returns its node unchanged, or a new
/// node when a child changed, so subclasses override only the nodes they translate or replace.
/// </summary>
public abstract class ExpressionRewriter
{
    /// <summary>
    /// Null returns null, so optional children such as the Object of a static call or a missing
    /// Conversion pass through.
    /// </summary>
    protected virtual Expression Visit(Expression exp)
    {
        switch (exp)
        {
            case null: return null;
            case UnaryExpression u: return VisitUnary(u);
            case BinaryExpression b: return VisitBinary(b);
            case TypeBinaryExpression t:
                Expression operand = Visit(t.Expression);
                return operand != t.Expression ? Expression.TypeIs(operand, t.TypeOperand) : t;
            case ConditionalExpression c: return VisitConditional(c);
            case ConstantExpression c: return VisitConstant(c);
            case ParameterExpression p: return VisitParameter(p);
            case MemberExpression m: return VisitMemberAccess(m);
            case MethodCallExpression m: return VisitMethodCall(m);
            case LambdaExpression l: return VisitLambda(l);
            case NewExpression n: return VisitNew(n);
            case NewArrayExpression n: return VisitNewArray(n);
            case InvocationExpression i: return VisitInvocation(i);
            case MemberInitExpression m: return VisitMemberInit(m);
            case ListInitExpression l: return VisitListInit(l);
            // Any node kind not listed, e.g. Block or Index, throws NotSupportedException naming
            // its NodeType.
            default: throw new NotSupportedException(string.Format("Unhandled expression type: '{0}'", exp.NodeType));
        }
    }

    protected virtual Expression VisitParameter(ParameterExpression p) => p;

    protected virtual Expression VisitUnary(UnaryExpression u)
    {
        Expression operand = Visit(u.Operand);
        // u.Method is kept so user-defined operators survive the rebuild.
        return operand != u.Operand ? Expression.MakeUnary(u.NodeType, operand, u.Type, u.Method) : u;
    }

    protected virtual Expression VisitBinary(BinaryExpression b)
    {
        Expression left = Visit(b.Left);
        Expression right = Visit(b.Right);
        // Conversion is set only on some nodes such as Coalesce. Elsewhere it is null and stays
        // null.
        Expression conversion = Visit(b.Conversion);
        if (left == b.Left && right == b.Right && conversion == b.Conversion)
            return b;
        // Rebuilt through Expression.Coalesce so the conversion lambda is kept.
        if (b.NodeType == ExpressionType.Coalesce && b.Conversion != null)
            return Expression.Coalesce(left, right, conversion as LambdaExpression);
        // IsLiftedToNull and Method are carried over so nullable lifting and operator methods are
        // unchanged.
        return Expression.MakeBinary(b.NodeType, left, right, b.IsLiftedToNull, b.Method);
    }

    protected virtual Expression VisitConstant(ConstantExpression c)
    {
        return c;
    }

    protected virtual Expression VisitConditional(ConditionalExpression c)
    {
        Expression test = Visit(c.Test);
        Expression ifTrue = Visit(c.IfTrue);
        Expression ifFalse = Visit(c.IfFalse);
        return test != c.Test || ifTrue != c.IfTrue || ifFalse != c.IfFalse ? Expression.Condition(test, ifTrue, ifFalse) : c;
    }

    protected virtual Expression VisitMemberAccess(MemberExpression m)
    {
        Expression exp = Visit(m.Expression);
        return exp != m.Expression ? Expression.MakeMemberAccess(exp, m.Member) : m;
    }

    protected virtual Expression VisitMethodCall(MethodCallExpression m)
    {
        Expression obj = Visit(m.Object);
        IEnumerable<Expression> args = VisitExpressionList(m.Arguments);
        // Reference comparison is reliable because VisitExpressionList returns the original
        // collection when nothing changed.
        return obj != m.Object || args != m.Arguments ? Expression.Call(obj, m.Method, args) : m;
    }

    protected virtual ReadOnlyCollection<Expression> VisitExpressionList(ReadOnlyCollection<Expression> original)
    {
        var list = original.Select(Visit).ToList();
        // Expression does not override Equals, so SequenceEqual compares node references, e.g. one
        // replaced argument yields a new list.
        return list.SequenceEqual(original) ? original : list.AsReadOnly();
    }

    protected virtual MemberBinding VisitBinding(MemberBinding binding)
    {
        switch (binding)
        {
            case MemberAssignment a:
                Expression e = Visit(a.Expression);
                return e != a.Expression ? Expression.Bind(a.Member, e) : a;
            case MemberMemberBinding mm:
                IEnumerable<MemberBinding> bindings = Visit(mm.Bindings);
                return bindings != mm.Bindings ? Expression.MemberBind(mm.Member, bindings) : mm;
            case MemberListBinding ml:
                IEnumerable<ElementInit> inits = VisitElementInitializerList(ml.Initializers);
                return inits != ml.Initializers ? Expression.ListBind(ml.Member, inits) : ml;
            default:
                throw new NotSupportedException(string.Format("Unhandled binding type '{0}'", binding.BindingType));
        }
    }

    /// <summary>
    /// Returns the same collection when no binding changed.
    /// </summary>
    protected virtual IEnumerable<MemberBinding> Visit(ReadOnlyCollection<MemberBinding> original)
    {
        var list = original.Select(VisitBinding).ToList();
        return list.SequenceEqual(original) ? (IEnumerable<MemberBinding>)original : list;
    }

    protected virtual IEnumerable<ElementInit> VisitElementInitializerList(ReadOnlyCollection<ElementInit> original)
    {
        var list = original.Select(i =>
        {
            ReadOnlyCollection<Expression> args = VisitExpressionList(i.Arguments);
            return args != i.Arguments ? Expression.ElementInit(i.AddMethod, args) : i;
        }).ToList();
        return list.SequenceEqual(original) ? (IEnumerable<ElementInit>)original : list;
    }

    protected virtual Expression VisitLambda(LambdaExpression lambda)
    {
        Expression body = Visit(lambda.Body);
        // The original parameters are reused, so references to them in the new body still bind.
        return body != lambda.Body ? Expression.Lambda(lambda.Type, body, lambda.Parameters) : lambda;
    }

    protected virtual NewExpression VisitNew(NewExpression nex)
    {
        IEnumerable<Expression> args = VisitExpressionList(nex.Arguments);
        if (args == nex.Arguments)
            return nex;
        // Members are kept when present, since anonymous-type constructors carry them.
        return nex.Members != null ? Expression.New(nex.Constructor, args, nex.Members) : Expression.New(nex.Constructor, args);
    }

    protected virtual Expression VisitMemberInit(MemberInitExpression init)
    {
        NewExpression n = VisitNew(init.NewExpression);
        IEnumerable<MemberBinding> bindings = Visit(init.Bindings);
        return n != init.NewExpression || bindings != init.Bindings ? Expression.MemberInit(n, bindings) : init;
    }

    protected virtual Expression VisitListInit(ListInitExpression init)
    {
        NewExpression n = VisitNew(init.NewExpression);
        IEnumerable<ElementInit> initializers = VisitElementInitializerList(init.Initializers);
        return n != init.NewExpression || initializers != init.Initializers ? Expression.ListInit(n, initializers) : init;
    }

    protected virtual Expression VisitNewArray(NewArrayExpression na)
    {
        IEnumerable<Expression> exprs = VisitExpressionList(na.Expressions);
        if (exprs == na.Expressions)
            return na;
        // The element type comes from the array type, e.g. int[] gives int, for both array forms.
        return na.NodeType == ExpressionType.NewArrayInit ? Expression.NewArrayInit(na.Type.GetElementType(), exprs) : Expression.NewArrayBounds(na.Type.GetElementType(), exprs);
    }

    protected virtual Expression VisitInvocation(InvocationExpression iv)
    {
        // Arguments are visited before the invoked expression. Subclasses that record nodes see
        // them in that order.
        IEnumerable<Expression> args = VisitExpressionList(iv.Arguments);
        Expression expr = Visit(iv.Expression);
        return args != iv.Arguments || expr != iv.Expression ? Expression.Invoke(expr, args) : iv;
    }
}
