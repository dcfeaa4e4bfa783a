/*
 * Holds a marker byte, a count and a ByteSource payload behind plain getters and setters, with no
 * checks on any of them.
 */
using Alvimex.Comm;

internal sealed class FlagRecord
{
    private byte marker;
    private int count;
    private ByteSource payload;

    public byte GetMarker() => marker;

    public void SetMarker(byte value) => marker = value;

    public int GetCount() => count;

    public void SetCount(int value) => count = value;

    public ByteSource GetPayload() => payload;

    public void SetPayload(ByteSource value) => payload = value;
}
