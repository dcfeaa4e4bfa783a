/*
 * Parses a string as an int, yielding zero whenever parsing fails.
 */
namespace ALVIMEX.Controls;

internal static class BaseTypeExt
{
    public static int ToInt32(this string str)
    {
        int.TryParse(str, out int value);
        return value;
    }
}
