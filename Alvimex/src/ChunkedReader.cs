/*
 * Reads length-prefixed blocks from a ByteStreamBase and returns their payload after decoding the
 * whole block through the inherited helpers. ReadBlock reads a 4-byte header and derives from it
 * both the payload length and the full block size. It then reads the rest of the block behind the
 * header and copies the payload from offset 4 of the decoded block.
 */
using System;
using System.IO;
using Alvimex.Comm;

internal sealed class ChunkedReader : PacketStream
{
    public ChunkedReader(byte[] data, long offset) : base(data, offset)
    {
    }

    public byte[] ReadBlock(ByteStreamBase stream, ReadOptions options)
    {
        var header = new byte[4];
        ReadFully(stream, header, 0, header.Length);
        var length = dyh(dyh(header, false), 0);
        var blockSize = dyi(length);
        var remaining = blockSize - 4;
        var block = new byte[blockSize];
        ReadFully(stream, block, 4, remaining);
        Buffer.BlockCopy(header, 0, block, 0, 4);
        var decoded = dyh(block, false);
        var result = new byte[length];
        Buffer.BlockCopy(decoded, 4, result, 0, length);
        return result;
    }

    public byte[] DecodeBytes(byte[] data)
    {
        var decoded = dyh(data, false);
        var length = dyh(decoded, 0);
        var array = new byte[length];
        Buffer.BlockCopy(decoded, 4, array, 0, length);
        return array;
    }

    /// <summary>
    /// Loops until the count is read or the stream returns 0. A null count means the rest of the
    /// buffer from offset, and a short stream throws EndOfStreamException.
    /// </summary>
    private static void ReadFully(ByteStreamBase stream, byte[] buffer, int offset, int? count)
    {
        var remaining = count ?? buffer.Length - offset;
        int read;
        while ((read = stream.__n5871f98bb4f665fef2d2ed3c(buffer, offset, remaining)) > 0)
        {
            offset += read;
            remaining -= read;
        }
        if (remaining > 0)
        {
            throw new EndOfStreamException("Stream ended before the full block was read.");
        }
    }
}
