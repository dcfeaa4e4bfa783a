/// <summary>
/// Holds any object under node code 14. setValue(ValueNode) copies the other node's boxed value
/// whatever its code, and Clone shares the same reference and copies the base code.
/// </summary>
sealed class ObjectValue : ValueNode
{
    private object objectsM;



    public ObjectValue() : base(14)
    {

    }

    public object Value()
    {
        return objectsM;
    }
    public void Value(object b)
    {

        objectsM = b;
    }

    public override object getValue()
    {
        return Value();
    }

    public override void setValue(object value)
    {

        Value(value);
    }
    public override ValueNode Clone()
    {
        ObjectValue result = new ObjectValue();
        result.Value(objectsM);
        result.SetCode(this.GetBaseCode());
        return result;
    }
    public override ValueNode setValue(ValueNode b)
    {
        this.SetCode(b.GetBaseCode());
        this.Value(b.getValue());
        return this;

    }
}
