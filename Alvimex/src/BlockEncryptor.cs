/*
 * Turns a value into big-endian bytes and pads them to whole cipher blocks, then runs an XTEA pass
 * over the padded buffer and sends each block through the supplied IBlockCipher. EncryptObject
 * converts both the value and the 64-bit key with ToBytes before calling EncryptBlocks. The output
 * holds GetKeySize bytes per input block, not GetBlockSize bytes.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Alvimex.Comm;

internal static class BlockEncryptor
{
    public static byte[] EncryptObject(object value, ulong key, IBlockCipher cipher, RandomNumberGenerator random) => EncryptBlocks(ToBytes(value), ToBytes(key), cipher, random);

    public static byte[] EncryptBlocks(byte[] data, byte[] key, IBlockCipher cipher, RandomNumberGenerator random)
    {
        var length = data.Length;
        if (length == 0)
            throw new ArgumentException();

        var blockSize = cipher.GetBlockSize();
        var keySize = cipher.GetKeySize();
        var remainder = length % blockSize;
        // Ceiling division: with a block size of 8, 13 bytes give (13 + 7) / 8 = 2 blocks and a
        // remainder of 5.
        var blockCount = (length + (blockSize - 1)) / blockSize;
        byte[] padded;
        if (remainder == 0)
        {
            padded = new byte[length];
            Buffer.BlockCopy(data, 0, padded, 0, length);
        }
        else
        {
            // The padding is derived from the data and the key rather than being zero-filled; a
            // remainder under 8 uses 200 iterations, and any larger partial remainder uses 1.
            var iterations = GetIterationCount(remainder);
            var padding = new FallbackDeriveBytes(data, key, iterations).GetBytes(blockSize);
            // Either way the data copy below overwrites everything except the tail of the last
            // block, so only blockSize minus remainder derived bytes survive.
            if (blockCount == 1)
                padded = padding;
            else
            {
                padded = new byte[blockSize * blockCount];
                Buffer.BlockCopy(padding, 0, padded, blockSize * (blockCount - 1), blockSize);
            }

            Buffer.BlockCopy(data, 0, padded, 0, data.Length);
        }

        // Only whole 4-byte words are passed, because Length / 4 * 4 rounds down; 10 bytes would
        // give 8.
        XteaCipher.Encrypt(padded, 0, padded.Length / 4 * 4, key);
        var output = new byte[cipher.GetKeySize() * blockCount];
        for (var i = 0; i < blockCount; i++)
            cipher.Transform(padded, blockSize * i, blockSize, output, keySize * i, random);
        return output;
    }

    private static int GetIterationCount(int remainder)
    {
        if (remainder < 8)
            return 200;
        return 1;
    }

    /// <summary>
    /// Integers become big-endian bytes and strings become UTF-16 via Encoding.Unicode. Byte arrays
    /// are returned as they are, and other enumerables are flattened by converting each item
    /// recursively. Anything else, null included, throws.
    /// </summary>
    public static byte[] ToBytes(object value)
    {
        byte[] bytes;
        string text;
        IEnumerable items;
        if (value is sbyte sb) return new[] { (byte) sb };
        if (value is byte bt) return new[] {bt};
        if (value is short sh) return ToBytes(sh);
        if (value is ushort us) return ToBytes(us);
        if (value is int i) return ToBytes(i);
        if (value is uint ui) return ToBytes(ui);
        if (value is long l) return ToBytes(l);
        if (value is ulong ul) return ToBytes(ul);
        bytes = value as byte[];
        if (bytes != null) return bytes;
        text = value as string;
        if (text != null) return Encoding.Unicode.GetBytes(text);
        items = value as IEnumerable;
        if (items != null)
        {
            var stream = new MemoryStream();
            foreach (var item in items)
            {
                var itemBytes = ToBytes(item);
                stream.Write(itemBytes, 0, itemBytes.Length);
            }

            return stream.ToArray();
        }

        throw new ArgumentOutOfRangeException(IntegrityChecker.auu(1244146232));
    }

    private static byte[] ToBytes(short value) => ToBytes((ushort) value);

    private static byte[] ToBytes(ushort value)
    {
        var result = new byte[] {0, (byte) value};
        result[0] = (byte) (value >> 8);
        return result;
    }

    private static byte[] ToBytes(int value) => ToBytes((uint) value);

    private static byte[] ToBytes(uint value)
    {
        // For 0x12345678 the result is 12 34 56 78.
        var result = new byte[] {0, 0, 0, (byte) value};
        result[2] = (byte) (value >> 8);
        result[1] = (byte) (value >> 16);
        result[0] = (byte) (value >> 24);
        return result;
    }

    private static byte[] ToBytes(long value) => ToBytes((ulong) value);

    private static byte[] ToBytes(ulong value)
    {
        var result = new byte[8];
        result[7] = (byte) value;
        result[6] = (byte) (value >> 8);
        result[5] = (byte) (value >> 16);
        result[4] = (byte) (value >> 24);
        result[3] = (byte) (value >> 32);
        result[2] = (byte) (value >> 40);
        result[1] = (byte) (value >> 48);
        result[0] = (byte) (value >> 56);
        return result;
    }
}
