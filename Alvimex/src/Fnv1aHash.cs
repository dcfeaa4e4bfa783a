/*
 * Hashes a string with 32-bit FNV-1a over its UTF-16 chars. Null gives 0, while an empty string
 * gives the starting value 2166136261.
 */
using System.Security;

internal sealed class Fnv1aHash
{
    internal static uint ComputeHash(string text)
    {
        uint num;
        if (text != null)
        {
            num = 2166136261U;
            int i;
            i = 0;
            while (i < text.Length)
            {
                // Each char is XORed in before the multiply, and the multiply wraps modulo 2^32.
                num = (num ^ (uint)text[i]) * 16777619U;
                i++;
            }
        }
        else
        {
            num = 0U;
        }
        return num;
    }
}
