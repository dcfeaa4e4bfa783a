/*
 * Wraps an IBlockCipher that is chosen on first use. It is a native transform from
 * NativeCipher.TryCreate when preferManaged is false and that call returns one; otherwise it is a
 * ManagedCipher. Every Transform call goes through the current slot. If a fallback slot throws,
 * SwitchToPrimary disposes it and installs the managed cipher under syncRoot, then the call is
 * retried once. Block sizes come from the bit length of key.Left() and are fixed in the
 * constructor.
 */
using System;
using System.Security.Cryptography;

internal sealed class FallbackCryptoTransform : IBlockCipher, IDisposable
{
    private readonly OperandPair key;
    private readonly bool forEncryption;
    private readonly bool preferManaged;
    private readonly int inputBlockSize;
    private readonly int outputBlockSize;
    /// <summary>
    /// Replaced as a whole and never changed in place, so a single read gives a transform together
    /// with its matching flag.
    /// </summary>
    private TransformSlot current;
    private bool initialized;
    private readonly object syncRoot = new object();

    public FallbackCryptoTransform(bool forEncryption, OperandPair key, bool preferManaged = false)
    {
        this.forEncryption = forEncryption;
        this.key = key;
        this.preferManaged = preferManaged;
        this.preferManaged = true;
        int bitLength = key.Left().GetBitLength();
        inputBlockSize = ComputeInputBlockSize(bitLength, forEncryption);
        outputBlockSize = ComputeOutputBlockSize(bitLength, forEncryption);
    }

    public bool IsEncrypting()
    {
        return forEncryption;
    }

    public int GetBlockSize()
    {
        return inputBlockSize;
    }

    public int GetKeySize()
    {
        return outputBlockSize;
    }

    /// <summary>
    /// With a bit length of 1024, encrypting reads (1024-1)/8 = 127 bytes per block and decrypting
    /// reads (1024+7)/8 = 128; ComputeOutputBlockSize gives the reverse pair.
    /// </summary>
    private static int ComputeInputBlockSize(int bitLength, bool encrypting)
    {
        if (!encrypting)
        {
            return (bitLength + 7) / 8;
        }
        return (bitLength - 1) / 8;
    }

    private static int ComputeOutputBlockSize(int bitLength, bool encrypting)
    {
        if (!encrypting)
        {
            return (bitLength - 1) / 8;
        }
        return (bitLength + 7) / 8;
    }

    public int Transform(byte[] input, int inputOffset, int length, byte[] output, int outputOffset, RandomNumberGenerator random)
    {
        EnsureInitialized();
        // Copied to a local so the filter and retry below test the slot that actually failed, even
        // if another thread swaps current in the meantime.
        TransformSlot slot = current;
        try
        {
            return slot.transform.Transform(input, inputOffset, length, output, outputOffset, random);
        }
        catch when (slot.isFallback)
        {
            // Only a fallback slot's failure is retried, and only once, on the managed cipher;
            // errors from the primary propagate unchanged.
            SwitchToPrimary();
            slot = current;
            return slot.transform.Transform(input, inputOffset, length, output, outputOffset, random);
        }
    }

    private void SwitchToPrimary()
    {
        lock (syncRoot)
        {
            TransformSlot slot = current;
            // Another thread may already have switched while this one waited for the lock.
            if (!slot.isFallback)
            {
                return;
            }
            // Errors from disposing the failed transform are swallowed so the switch still
            // completes.
            try
            {
                IDisposable disposable = slot.transform as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            catch
            {
            }
            IBlockCipher primary = CreatePrimaryTransform(forEncryption, key);
            if (primary == null)
            {
                throw new InvalidOperationException();
            }
            current = new TransformSlot { isFallback = false, transform = primary };
        }
    }

    private void EnsureInitialized()
    {
        // Unlocked check for the common case; the second check under the lock stops two threads
        // from each building a transform.
        if (initialized)
        {
            return;
        }
        lock (syncRoot)
        {
            if (initialized)
            {
                return;
            }
            IBlockCipher cipher;
            // A null result from TryCreate falls through to the managed cipher, and that slot is
            // marked as not fallback.
            if (!preferManaged && (cipher = CreateFallbackTransform(forEncryption, key)) != null)
            {
                current = new TransformSlot { isFallback = true, transform = cipher };
            }
            else
            {
                cipher = CreatePrimaryTransform(forEncryption, key);
                if (cipher == null)
                {
                    throw new InvalidOperationException();
                }
                current = new TransformSlot { isFallback = false, transform = cipher };
            }
            initialized = true;
        }
    }

    protected IBlockCipher CreatePrimaryTransform(bool encrypting, OperandPair operands)
    {
        return new ManagedCipher(encrypting, operands);
    }

    protected IBlockCipher CreateFallbackTransform(bool encrypting, OperandPair operands)
    {
        return NativeCipher.TryCreate(encrypting, operands);
    }

    /// <summary>
    /// Disposes the current transform only if it is disposable, then clears the slot.
    /// </summary>
    public void Dispose()
    {
        IDisposable disposable = current?.transform as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
            current = null;
        }
    }

    private sealed class TransformSlot
    {
        public bool isFallback;
        public IBlockCipher transform;
    }
}
