using System;
using System.IO;

/// <summary>
/// Stand-in for the obfuscator's host of virtualised method bodies: the bodies are not decoded,
/// so every call throws NotSupportedException.
/// </summary>
internal static class ResourceHost
{
    public static DispatchTableFactory CreateHost() => throw new NotSupportedException("virtualised code is not available");

    public static Stream GetResourceStream() => throw new NotSupportedException("virtualised code is not available");
}

/// <summary>
/// Stand-in for the interpreter of virtualised method bodies; see ResourceHost.
/// </summary>
internal sealed class DispatchTableFactory
{
    public void Initialize(Stream stream, string key, object state) => throw new NotSupportedException("virtualised code is not available");

    public object Invoke(Stream stream, string key, object[] args) => throw new NotSupportedException("virtualised code is not available");

    public object foy(Stream stream, string key, object[] args) => throw new NotSupportedException("virtualised code is not available");

    public void ddk(Stream stream, string key, object[] args) => throw new NotSupportedException("virtualised code is not available");
}
