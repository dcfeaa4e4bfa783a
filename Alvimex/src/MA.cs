/*
 * Three separate helpers live here. MethodBaseItem is a ValueBase of kind 21 that wraps a
 * reflected method. It can take the method from another kind-21 value, clone itself and expose the
 * method's native entry point. Pbkdf1DeriveBytes stretches a key and a secret into any number of
 * bytes by chaining HMAC blocks, each with its own counter. NativeCipher imports an OperandPair
 * into Windows CNG as a key blob and runs one block through NCryptEncrypt on each Transform call.
 * TryCreate turns the native path off for every later call after its first failure.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

internal sealed class MethodBaseItem : ValueBase
{
    private MethodBase method;

    /// <summary>
    /// Passes kind 21 to the base, the same kind that Assign accepts from a source.
    /// </summary>
    public MethodBaseItem() : base(21)
    {
    }

    public MethodBase Method
    {
        get { return method; }
        set { method = value; }
    }

    public IntPtr GetFunctionPointer()
    {
        // Returns the address of the method's compiled native code through its runtime handle;
        // Method must be set first or this throws NullReferenceException.
        return Method.MethodHandle.GetFunctionPointer();
    }

    public override object Value
    {
        get { return Method; }
        set { Method = (MethodBase)value; }
    }

    public override ValueBase Assign(ValueBase source)
    {
        this.Kind = source.GetKind();
        
        // Only another method item is accepted; a source of any other kind raises
        // ArgumentOutOfRangeException.
        if (source.Kind == 21)
        {
            Method = ((MethodBaseItem)source).Method;
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }

        return this;
    }

    public override ValueBase Clone()
    {
        // The clone shares the same MethodBase reference; no reflection object is copied.
        var item = new MethodBaseItem();
        item.Method = method;
        item.Kind = GetKind();
        return item;
    }
}

internal sealed class Pbkdf1DeriveBytes : DeriveBytes
{
    private byte[] key;
    private byte[] secret;
    private int counter;
    private readonly byte[] buffer;
    /// <summary>
    /// One HMAC instance serves every block, and buffer, sized to its output length, holds the
    /// running value inside Generate.
    /// </summary>
    private readonly HmacDigest digest = new HmacDigest();

    public Pbkdf1DeriveBytes(byte[] key, byte[] secret, int counter)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }

        if (secret == null)
        {
            throw new ArgumentNullException(nameof(secret));
        }

        if (counter < 1)
        {
            throw new ArgumentException("Counter has to be greater than 0.");
        }

        // The inputs are cloned so that later changes to the caller's arrays can't alter the
        // derived bytes.
        this.key = (byte[])key.Clone();
        this.secret = (byte[])secret.Clone();
        this.counter = counter;
        buffer = new byte[digest.GetHashLength()];
    }

    /// <summary>
    /// Builds one output block: the HMAC of secret followed by counterDist is written to dest, then
    /// each further round hashes the previous result and XORs it in, for counter rounds in all;
    /// with counter 1 the block is just the first HMAC.
    /// </summary>
    private void Generate(byte[] secret, int counter, byte[] counterDist, byte[] dest, int destStart)
    {
        if (secret != null)
        {
            digest.Update(secret, 0, secret.Length);
        }

        digest.Update(counterDist, 0, counterDist.Length);
        digest.Finish(buffer, 0);
        Buffer.BlockCopy(buffer, 0, dest, destStart, buffer.Length);
        for (var i = 1; i < counter; i++)
        {
            digest.Update(buffer, 0, buffer.Length);
            digest.Finish(buffer, 0);
            for (var j = 0; j < buffer.Length; j++)
            {
                dest[destStart + j] ^= buffer[j];
            }
        }
    }

    public override byte[] GetBytes(int outBytesCount)
    {
        byte[] result;
        // init 
        var digestSize = digest.GetHashLength();
        // Rounds up to whole hash blocks: with a 32-byte hash and 40 requested bytes, count is
        // (40+31)/32 = 2, so result first holds 64 bytes.
        var count = ((outBytesCount + digestSize - 1) / digestSize);
        // Big-endian 4-byte block index, incremented before each block so that the first block
        // uses 00 00 00 01.
        var counterDist = new byte[4];
        result = new byte[count * digestSize];
        var resultStart = 0;
        // The key is set as the HMAC key once per call, and every block below reuses it.
        digest.InitializeKey(key);
       
        for (var i = 1; i <= count; i++)
        {
            var counterDistIndex = 3;
            // Adds one to the last byte and carries leftward while a byte wraps to zero, so 00 00
            // 00 FF becomes 00 00 01 00.
            while (++counterDist[counterDistIndex] == 0)
            {
                --counterDistIndex;
            }

            Generate(secret, counter, counterDist, result, resultStart);
            resultStart += digestSize;
        }

        // Drops the tail of the last block, which keeps the first 40 of 64 bytes in the example
        // above.
        if (outBytesCount < result.Length)
        {
            var dest = new byte[outBytesCount];
            Buffer.BlockCopy(result, 0, dest, 0, outBytesCount);
            result = dest;
        }

        return result;
    }
    /// <summary>
    /// There is no stream position to rewind, because GetBytes restarts its block counter on every
    /// call.
    /// </summary>
    public override void Reset()
    {
        throw new NotSupportedException();
    }
}

internal sealed class NativeCipher : IBlockCipher, IDisposable
{
    protected NCryptNative.SafeProviderHandle keyHandle;

    protected NCryptNative.SafeKeyHandle cipherHandle;

    protected int blockSize;

    private int inputSize;
    private int outputSize;

    private byte[] data;

    private byte[] result;

    private bool buffersCreated;
    protected NativeCipher(bool encrypt, OperandPair key)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key)); 
        }
        
        // Sizes come from the bit length of key.Left: for 1024 bits, blockSize is 128, encrypting
        // takes 127 input bytes and yields 128, and decrypting takes 128 and yields 127.
        var l = key.Left.GetBitLength();
        blockSize = ByteCount(l);

        SetInputSize(GetInputSize(l, encrypt));
        SetOutputSize(GetOutputSize(l, encrypt));

        // ThrowIfFailed turns a failing status from opening the provider or importing the blob
        // into an exception, which TryCreate catches.
        NCryptNative.ThrowIfFailed(NCryptNative.NCryptOpenStorageProvider(out keyHandle, "AEAD-AES-128-EAX", 0u));
        string blobType;
        var blob = GetKeyBlob(key, out blobType);
        NCryptNative.ThrowIfFailed(NCryptNative.NCryptImportKey(keyHandle, IntPtr.Zero, blobType, IntPtr.Zero, out cipherHandle, blob, blob.Length, 64u));
    }

    /// <summary>
    /// Static, so once any TryCreate call fails, every later call returns null without retrying.
    /// </summary>
    private static bool available = true;
    public static NativeCipher TryCreate(bool encrypt, OperandPair key)
    {
        if (!available)
        {
            return null;
        }

        // Outside a user session the native path is switched off for good.
        if (!OsCapabilities.IsUserSession())
        {
            available = false;
            return null;
        }
        NativeCipher cipher = null;
        try
        {
            cipher = new NativeCipher(encrypt, key);
        }
        catch
        {
            if (cipher != null)
            {
                cipher.Dispose();
            }

            available = false;
            return null;
        }

        return cipher;
    }

    /// <summary>
    /// Returns the input size chosen in the constructor, not blockSize.
    /// </summary>
    public int GetBlockSize()
    {
        return inputSize;
    }

    private void SetInputSize(int value)
    {
        inputSize = value;
    }

    /// <summary>
    /// Returns the output size chosen in the constructor.
    /// </summary>
    public int GetKeySize()
    {
        return outputSize;
    }

    private void SetOutputSize(int value)
    {
        outputSize = value;
    }

    private static int GetInputSize(int l, bool encrypt)
    {
        if (!encrypt)
        {
            return (l + 7) / 8;
        }

        return (l - 1) / 8;
    }

    private static int GetOutputSize(int l, bool encrypt)
    {
        if (!encrypt)
        {
            return (l - 1) / 8;
        }

        return (l + 7) / 8;
    }

    private static int ByteCount(int l)
    {
        return (l + 7) / 8;
    }

    /// <summary>
    /// The buffers are allocated on the first Transform and reused by every later call.
    /// </summary>
    private void CreateBuffersIfNecessary()
    {
        if (!buffersCreated)
        {
            data = new byte[blockSize];
            result = new byte[blockSize];
            buffersCreated = true;
        }
    }

    public int Transform(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset, RandomNumberGenerator random)
    {
        this.CreateBuffersIfNecessary();
        var array = data;
        // Input is right-aligned in the block with leading zeros, so 100 bytes in a 128-byte block
        // start at offset 28; an inputCount above blockSize makes num negative and BlockCopy
        // throw.
        var num = array.Length - inputCount;
        if (num > 0)
        {
            Array.Clear(array, 0, num);
        }

        Buffer.BlockCopy(input, inputOffset, array, num, inputCount);

        int num3;
        NCryptNative.ThrowIfFailed(NCryptNative.NCryptEncrypt(cipherHandle, array, array.Length, IntPtr.Zero, result, blockSize, out num3, 1));
        var num4 = GetKeySize();
        // Keeps the last outputSize bytes of what NCryptEncrypt wrote, ending at num3.
        var num5 = num3 - num4;
        Buffer.BlockCopy(result, num5, output, outputOffset, num4);
        return num4;
    }

    protected byte[] GetKeyBlob(OperandPair key, out string blobType)
    {
        // The blob type is left null, and only the byte layout is built.
        blobType = null;
        return BuildHeader(key);
    }

    protected static byte[] BuildHeader(OperandPair key)
    {
        var num = Marshal.SizeOf(typeof(NCryptNative.KeyBlobHeader));
        // Layout is the header, then key.Right's bytes, then key.Left's; the header records Left's
        // bit length and both byte lengths.
        var array = new byte[num + key.Right.GetByteLength() + key.Left.GetByteLength()];
        WriteStruct(new NCryptNative.KeyBlobHeader
        {
            Magic = 826364754u,
            Size = key.Left.GetBitLength(),
            Flags = key.Right.GetByteLength(),
            Reserved1 = key.Left.GetByteLength()
        }, array, 0);
        var num2 = num;
        // WriteBytes returns how many bytes it wrote, and that count advances the offset.
        num2 += key.Right.WriteBytes(array, num2);
        num2 += key.Left.WriteBytes(array, num2);
        return array;
    }

    protected static void WriteStruct(NCryptNative.KeyBlobHeader header, byte[] destination, int offset)
    {
        var num = Marshal.SizeOf(header);
        // Rejects a destination too short to hold the marshalled header at offset.
        if (offset + num <= destination.Length)
        {
            // The marshalling runs in a finally block, which .NET Framework does not interrupt
            // with a thread abort, so the unmanaged memory allocated here gets freed.
            try
            {
            }
            finally
            {
                var intPtr = Marshal.AllocHGlobal(num);
                Marshal.StructureToPtr(header, intPtr, false);
                Marshal.Copy(intPtr, destination, offset, num);
                // DestroyStructure releases anything the marshaller allocated for the fields
                // before the block itself is freed.
                Marshal.DestroyStructure(intPtr, typeof(NCryptNative.KeyBlobHeader));
                Marshal.FreeHGlobal(intPtr);
            }

            return;
        }

        throw new ArgumentException("Buffer not big enough.");
    }

    public void Dispose()
    {
        // Each handle is nulled after disposal, so a second Dispose call does nothing.
        if (keyHandle != null)
        {
            keyHandle.Dispose();
            keyHandle = null;
        }

        if (cipherHandle != null)
        {
            cipherHandle.Dispose();
            cipherHandle = null;
        }
    }
}
