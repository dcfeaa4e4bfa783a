/*
 * Log is marked Conditional, so its calls compile away unless DEBUG is defined.
 */
using System.Diagnostics;

internal sealed class DebugLogger
{
    [Conditional("DEBUG")]
    public static void Log(string message)
    {
    }
}
