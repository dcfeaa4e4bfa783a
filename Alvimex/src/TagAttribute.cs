/*
 * An attribute holding one read-only byte, allowed once on a class, struct, method, interface or
 * delegate, and not inherited.
 */
using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
[MarkerAttribute2]
internal sealed class TagAttribute : Attribute
{
    public readonly byte Value;
    public TagAttribute(byte value)
    {
        this.Value = value;
    }
}
