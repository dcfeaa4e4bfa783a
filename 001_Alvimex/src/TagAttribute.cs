using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
[Marker]
internal sealed class TagAttribute : Attribute
{
    public readonly byte Value;
    public TagAttribute(byte value)
    {
        this.Value = value;
    }
}
