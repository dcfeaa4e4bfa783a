using System;
using System.Collections.Generic;
using System.Linq.Expressions;

/// <summary>
///     Generic tuple with four elements.
///     车辆状态变更记录。
/// </summary>
/// <typeparam name="T0">Type of first element.</typeparam>
/// <typeparam name="T1">Type of second element.</typeparam>
/// <typeparam name="T2">Type of third element.</typeparam>
/// <typeparam name="T3">Type of fourth element.</typeparam>
internal sealed class StatusChangeRecord<T0, T1, T2, T3>
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 carNumber;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 oldStatus;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T2 newStatus;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T3 remark;

    [System.Diagnostics.DebuggerHidden]
    public StatusChangeRecord(T0 CarNumber, T1 OldStatus, T2 NewStatus, T3 Remark)
    {
        this.carNumber = CarNumber;
        this.oldStatus = OldStatus;
        this.newStatus = NewStatus;
        this.remark = Remark;
    }

    /// <summary>
    /// 车牌号
    /// </summary> 
    public T0 CarNumber { get { return this.carNumber; } }

    /// <summary>
    /// 原有状态
    /// </summary>
    public T1 OldStatus { get { return this.oldStatus; } }

    /// <summary>
    /// 当前状态
    /// </summary>
    public T2 NewStatus { get { return this.newStatus; } }

    /// <summary>
    /// 描述值
    /// </summary>
    public T3 Remark { get { return this.remark; } }

    /// <summary>
    ///     Determines whether this instance is equal to another object.
    /// </summary>
    [System.Diagnostics.DebuggerHidden]
    public override bool Equals(object that)
    {
        var other = that as StatusChangeRecord<T0, T1, T2, T3>;
        // Records are equal when they are the same instance, or when all four fields match under
        // the default comparers. A null or another type gives false.
        return this == (object)other || other != null &&
            EqualityComparer<T0>.Default.Equals(this.carNumber, other.carNumber) &&
            EqualityComparer<T1>.Default.Equals(this.oldStatus, other.oldStatus) &&
            EqualityComparer<T2>.Default.Equals(this.newStatus, other.newStatus) &&
            EqualityComparer<T3>.Default.Equals(this.remark, other.remark);
    }

    /// <summary>
    ///     Returns a hash code for this instance.
    /// </summary>
    [System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        // Fields are combined in a fixed order with the same multiplier, so equal records always
        // hash alike. Overflow simply wraps around.
        return (((1888491152 + EqualityComparer<T0>.Default.GetHashCode(this.carNumber)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(this.oldStatus)) * -1521134295 + EqualityComparer<T2>.Default.GetHashCode(this.newStatus)) * -1521134295 + EqualityComparer<T3>.Default.GetHashCode(this.remark);
    }

    /// <summary>
    ///     Serves as a string representation of this instance.
    /// </summary>
    [System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        var fmt = "({0}, {1}, {2}, {3})";
        // Null fields appear as empty text, for example (A1, , 2, ).
        return string.Format(null, fmt, this.carNumber?.ToString(), oldStatus?.ToString(), newStatus?.ToString(), remark?.ToString());
    }
}

/// <summary>
///     Define<see cref="ParameterReplacer"/> 。
/// </summary>
internal sealed class ParameterReplacer : ExpressionRewriter
{
    private readonly Dictionary<ParameterExpression, ParameterExpression> parameters;

    /// <summary>
    ///     Initializes a new instance of the <see cref="ParameterReplacer"/> class.
    /// </summary>
    private ParameterReplacer(Dictionary<ParameterExpression, ParameterExpression> value)
    {
        // A null map is replaced by an empty one, which leaves the expression unchanged.
        parameters = value ?? new Dictionary<ParameterExpression, ParameterExpression>();
    }

    /// <summary>
    ///     Defines the key/value mapper.
    /// </summary>
    public static Expression Replace(Dictionary<ParameterExpression, ParameterExpression> dictionary, Expression expression)
    {
        var retVal = new ParameterReplacer(dictionary).Visit(expression);
        return retVal;
    }

    /// <summary>
    ///     Visits the <see cref="ParameterExpression"/>.
    /// </summary>
    protected override Expression VisitParameter(ParameterExpression node)
    {
        ParameterExpression par;
        // Parameters are matched by reference; a different parameter with the same name is not
        // replaced.
        if (this.parameters.TryGetValue(node, out par))
        {
            node = par;
        }
        return base.VisitParameter(node);
    }
}
