/// <summary>
/// Keeps only the top 8 bits of an int, so 0x12345678 becomes 0x12000000.
/// </summary>
internal static class HighByteMask
{
    public static int MaskHighByte(int value) =>  value & -16777216;
}
