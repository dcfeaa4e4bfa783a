/*
 * Routes every operation through a host from ResourceHost. Each method packs its arguments into an
 * object array in parameter order, then creates a host and fetches the resource stream. It passes
 * both to the host's Invoke with an empty name and casts the returned object to the declared type.
 * The static constructor initializes a host with the same stream and a fixed string before any
 * member is used. Overloads with a ref length read the updated value back from the array
 * afterwards. Instance methods place the current object first in the array.
 */
using System.IO;

public sealed class NativeBridge
{
    public static bool initialized;

    /// <summary>
    /// The runtime runs this once, before the first static member access or instance creation, so
    /// initialization precedes every Invoke call below.
    /// </summary>
    static NativeBridge()
    {
        ResourceHost.CreateHost().Initialize(ResourceHost.GetResourceStream(), "]I59[/M&Qh", null);
    }

    public static uint Invoke(byte[] data, ref uint length)
    {
        // length is boxed into slot 1. A value the host writes back reaches the caller only
        // through the copy in the finally block.
        object[] paramArray = new object[] { data, length };
        DispatchTableFactory host = ResourceHost.CreateHost();
        Stream stream = ResourceHost.GetResourceStream();
        try
        {
            // The cast unboxes, so the host must return exactly a boxed uint. Any other type
            // throws InvalidCastException.
            return (uint)host.Invoke(stream, "", paramArray);
        }
        finally
        {
            // Running in finally updates the ref argument even when Invoke throws.
            length = (uint)paramArray[1];
        }
    }

    public static uint Invoke(byte[] data)
    {
        object[] paramArray = new object[] { data };
        // With no ref parameters, the array is discarded once the result is cast.
        return (uint)ResourceHost.CreateHost().Invoke(ResourceHost.GetResourceStream(), "", paramArray);
    }

    public static uint InvokeSingle(byte[] data)
    {
        object[] paramArray = new object[] { data };
        return (uint)ResourceHost.CreateHost().Invoke(ResourceHost.GetResourceStream(), "", paramArray);
    }

    public static uint Invoke(byte[] buffer, byte[] data, uint bufferLength, uint dataLength)
    {
        object[] paramArray = new object[] { buffer, data, bufferLength, dataLength };
        return (uint)ResourceHost.CreateHost().Invoke(ResourceHost.GetResourceStream(), "", paramArray);
    }

    public static uint Invoke(byte[] buffer, byte[] key, uint keyLength, byte[] data, uint dataLength, uint outLength, byte mode)
    {
        object[] paramArray = new object[] { buffer, key, keyLength, data, dataLength, outLength, mode };
        return (uint)ResourceHost.CreateHost().Invoke(ResourceHost.GetResourceStream(), "", paramArray);
    }

    public static uint Invoke(byte[] buffer, byte[] key, byte[] data, uint keyLength, byte[] output, uint dataLength, ref uint outLength)
    {
        object[] paramArray = new object[] { buffer, key, data, keyLength, output, dataLength, outLength };
        DispatchTableFactory host = ResourceHost.CreateHost();
        Stream stream = ResourceHost.GetResourceStream();
        try
        {
            return (uint)host.Invoke(stream, "", paramArray);
        }
        finally
        {
            // outLength is the seventh argument, so its updated value is read back from index 6.
            outLength = (uint)paramArray[6];
        }
    }

    public static uint Invoke(byte[] buffer, uint bufferLength, byte[] data, uint dataLength, byte[] output, uint keyLength, ref uint outLength)
    {
        object[] paramArray = new object[] { buffer, bufferLength, data, dataLength, output, keyLength, outLength };
        DispatchTableFactory host = ResourceHost.CreateHost();
        Stream stream = ResourceHost.GetResourceStream();
        try
        {
            return (uint)host.Invoke(stream, "", paramArray);
        }
        finally
        {
            // The arguments before it are in a different order than the overload above, but
            // outLength is again seventh, at index 6.
            outLength = (uint)paramArray[6];
        }
    }

    public static uint Invoke(byte[] buffer, uint bufferLength, byte[] data, uint dataLength)
    {
        object[] paramArray = new object[] { buffer, bufferLength, data, dataLength };
        return (uint)ResourceHost.CreateHost().Invoke(ResourceHost.GetResourceStream(), "", paramArray);
    }

    public static string InvokeForText(byte[] data, int length)
    {
        // length here is an int passed by value, so nothing is copied back.
        object[] paramArray = new object[] { data, length };
        return (string)ResourceHost.CreateHost().Invoke(ResourceHost.GetResourceStream(), "", paramArray);
    }

    public byte[] ToBytes()
    {
        // The current instance goes in slot 0, ahead of any data, so the host gets it as its first
        // argument.
        object[] paramArray = new object[] { this };
        return (byte[])ResourceHost.CreateHost().Invoke(ResourceHost.GetResourceStream(), "", paramArray);
    }

    public uint ComputeCrc(byte[] data)
    {
        object[] paramArray = new object[] { this, data };
        return (uint)ResourceHost.CreateHost().Invoke(ResourceHost.GetResourceStream(), "", paramArray);
    }

    public uint ComputeChecksum(byte[] data)
    {
        object[] paramArray = new object[] { this, data };
        return (uint)ResourceHost.CreateHost().Invoke(ResourceHost.GetResourceStream(), "", paramArray);
    }

    public string EncodeToString(byte[] data)
    {
        object[] paramArray = new object[] { this, data };
        return (string)ResourceHost.CreateHost().Invoke(ResourceHost.GetResourceStream(), "", paramArray);
    }

    public string DecodeToString(byte[] data)
    {
        object[] paramArray = new object[] { this, data };
        return (string)ResourceHost.CreateHost().Invoke(ResourceHost.GetResourceStream(), "", paramArray);
    }

    public string ToText(byte[] data)
    {
        object[] paramArray = new object[] { this, data };
        return (string)ResourceHost.CreateHost().Invoke(ResourceHost.GetResourceStream(), "", paramArray);
    }

    public SessionState ToProfile()
    {
        object[] paramArray = new object[] { this };
        return (SessionState)ResourceHost.CreateHost().Invoke(ResourceHost.GetResourceStream(), "", paramArray);
    }
}
