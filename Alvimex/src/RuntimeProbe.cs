/*
 * Resolves a type name once in the static constructor and caches whether it was found; any
 * exception there counts as not available.
 */
using System;

internal static class RuntimeProbe
{
    private static readonly bool available;

    static RuntimeProbe()
    {
        try
        {
            available = Type.GetType(IntegrityChecker.auu(1244146229)) != null;
        }
        catch
        {
            available = false;
        }
    }

    public static bool IsAvailable()
    {
        return available;
    }
}
