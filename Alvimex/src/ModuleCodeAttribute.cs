/*
 * Defines an attribute that marks a module, at most once and without inheritance, with a single
 * integer value.
 */
using Rt = System.Reflection.Emit;

[System.AttributeUsage(System.AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
[MarkerAttribute2]
internal sealed class ModuleCodeAttribute : System.Attribute
{
    public readonly int Value;

    public ModuleCodeAttribute(int value)
    {
        this.Value = value;
    }
}
