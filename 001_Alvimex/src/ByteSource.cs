/// <summary>
/// A value that gives the fixed tag byte of its type.
/// </summary>
internal abstract class ByteSource
{
    public abstract byte GetByte();
}
