/*
 * Extends string with MatchAll, which returns each regex match as a typed sequence.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

/// <summary>
/// 正则表达式扩展类
/// </summary>
public static class StringMatchExtensions
{
    public static IEnumerable<Match> MatchAll(this string input, string pattern)
    {
        IEnumerable<Match> result = new Match[0];
        // A null or empty input or pattern yields an empty array instead of an exception.
        if (!string.IsNullOrEmpty(input) && !string.IsNullOrEmpty(pattern))
        {
            result = Regex.Matches(input, pattern).Cast<Match>();
        }
        return result;
    }
}
