/// <summary>
/// Base for value classes that pass a type code up but hold no value: the object getter and setter
/// overrides both throw InvalidOperationException.
/// </summary>
abstract class AbstractValueField : ValueBase
{
    public AbstractValueField(int type) : base(type) { }

    [global::System.Runtime.CompilerServices.SpecialName]
    public override object __n44fb923e59afaf841127cce1()
    {
        throw new global::System.InvalidOperationException();
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public override void __n44fb923e59afaf841127cce1(object value)
    {
        throw new global::System.InvalidOperationException();
    }
}
