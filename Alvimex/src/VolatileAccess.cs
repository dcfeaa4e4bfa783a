using System.Runtime.CompilerServices;

/// <summary>
/// Clears a local copy of secret data; not inlined, so the write is not dropped as dead.
/// </summary>
internal static class VolatileAccess
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ReadInto(ref char value) => value = '\0';
}
