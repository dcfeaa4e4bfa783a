/*
 * Log calls are removed at compile time unless DEBUG is defined.
 */
using System.Diagnostics;

sealed class DebugLogger
{
    public DebugLogger()
    {
    }

    [Conditional("DEBUG")]
    public static void Log(string message)
    {
    }
}
