/// <summary>
/// Base of the small records that tell their kind by a fixed byte (TextNode 4, PagingOptions 3).
/// </summary>
internal abstract class ByteSource
{
    public abstract byte GetByte();
}
