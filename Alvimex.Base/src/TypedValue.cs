/*
 * Base for nodes that carry a Type beside the code passed to NodeBase; subclasses supply typed
 * access and value comparison.
 */
using System;

abstract class TypedValue : NodeBase
{
    private Type valueType;

    public abstract object GetTypedValue();

    public abstract void SetTypedValue(object value);

    public abstract bool IsSameValue(TypedValue other);

    public TypedValue(int code) : base(code)
    {
    }

    public Type ValueType()
    {
        return valueType;
    }

    public void ValueType(Type type)
    {
        valueType = type;
    }
}
