/*
 * Combines several SymmetricAlgorithm instances into one algorithm whose key size is the sum of
 * theirs. The constructor sorts the algorithms by block size and forces each into ECB with no
 * padding. It then takes the cascade's block size from the largest block and its IV size from the
 * smallest. CreateEncryptor and CreateDecryptor check the key and IV lengths against those sizes
 * and pass the sorted array to a CascadeTransform. That transform copies the input into the output
 * buffer and runs the forward or inverse chain over it in place. Keys and IVs must be supplied
 * from outside, because both generators throw.
 */
using System;
using System.Security.Cryptography;

sealed partial class CascadeCipher : SymmetricAlgorithm
{
    sealed partial class CascadeTransform : ICryptoTransform, IDisposable
    {
        /// <summary>
        /// Key and IV are kept as the caller's array references, not copies.
        /// </summary>
        byte[] m_key, m_iv;

        /// <summary>
        /// The cipher's own array, sorted by ascending block size, shared rather than copied.
        /// </summary>
        SymmetricAlgorithm[] transforms;

        /// <summary>
        /// Starts null and is set back to null by Dispose, which also skips null entries.
        /// </summary>
        ICryptoTransform[] cryptoTransforms;
        
        bool encrypt;
        
        /// <summary>
        /// Block size in bytes of the largest-block algorithm, reported as both the input and the
        /// output block size.
        /// </summary>
        int mBlockSize;

        public CascadeTransform(SymmetricAlgorithm[] transforms, byte[] key, byte[] iv, bool encrypt)
        {
            m_key = key;
            m_iv = iv;
            this.transforms = transforms;
            this.encrypt = encrypt;

            // The sort leaves the largest block size last; a 128-bit block gives 16 bytes.
            mBlockSize = (transforms[transforms.Length - 1].BlockSize / 8);
        }

        /// <summary>
        /// Input Block Size
        /// </summary>
        public int InputBlockSize => mBlockSize;

        /// <summary>
        /// Output Block Size
        /// </summary>
        public int OutputBlockSize => mBlockSize;

        public bool CanTransformMultipleBlocks => true;

        public bool CanReuseTransform => true;

        /// <summary>
        /// Releases the created transforms.
        /// </summary>
        public void Dispose()
        {
            // Nulling the array afterwards makes a second Dispose do nothing.
            if (cryptoTransforms != null)
            {
                foreach (ICryptoTransform cryptoTransform in cryptoTransforms)
                {
                    if (cryptoTransform != null)
                        cryptoTransform.Dispose();
                }

                cryptoTransforms = null;
            }
        }

        public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            // The result is exactly inputCount bytes, so no padding is added or removed.
            var outputBuffer = new byte[inputCount];
            
            TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, 0);
            
            return outputBuffer;
        }

        public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            // The chain works in place on outputBuffer, so the input is copied there first;
            // outputBuffer needs inputCount bytes free from outputOffset.
            Buffer.BlockCopy(inputBuffer, inputOffset, outputBuffer, outputOffset, inputCount);
           
            EnsureAllCryptos();
            
            // The direction fixed at construction picks the forward chain or its inverse.
            if (encrypt)
                ApplyCryptos(outputBuffer, outputOffset, inputCount);
            else
                ApplyInverseCryptos(outputBuffer, outputOffset, inputCount);
            
            // Output length always equals input length.
            return inputCount;
        }
    }

    /// <summary>
    /// Sorted ascending by BlockSize; these instances were changed to ECB and no padding by the
    /// constructor.
    /// </summary>
    readonly SymmetricAlgorithm[] mTransforms;
    
    /// <summary>
    /// In bits: the smallest block size among the algorithms.
    /// </summary>
    readonly int mIvSize;

    public CascadeCipher(params SymmetricAlgorithm[] transforms)
    {
        // Cloning the array keeps the sort from reordering the caller's array, though the
        // algorithm objects themselves are shared and are changed below.
        transforms = (SymmetricAlgorithm[])transforms.Clone();
        
        // Index 0 ends up with the smallest block and the last index with the largest; an empty
        // list makes the indexing below throw IndexOutOfRangeException.
        Array.Sort(transforms,
            delegate (SymmetricAlgorithm a, SymmetricAlgorithm b) { return a.BlockSize.CompareTo(b.BlockSize); });
        
        mTransforms = transforms;
        
        int num = 0;
        
        // Key sizes add up: algorithms with 256 and 128 bits give 384 bits, a 48-byte key.
        foreach (var t in transforms)
        {
            num += t.KeySize;
            t.Mode = CipherMode.ECB;
            t.Padding = PaddingMode.None;
        }

        BlockSizeValue = transforms[transforms.Length - 1].BlockSize;
        // Exactly one block size and one key size are legal.
        LegalBlockSizesValue = new KeySizes[] { new KeySizes(BlockSizeValue, BlockSizeValue, 0) };
        KeySizeValue = num;
        LegalKeySizesValue = new KeySizes[] { new KeySizes(num, num, 0) };

        // Blocks of 64 and 128 bits give a 128-bit BlockSize but a 64-bit (8-byte) IV.
        mIvSize = transforms[0].BlockSize;

        Mode = CipherMode.ECB;
        Padding = PaddingMode.None;
    }
    
    public int GetIvSize()
    {
        return mIvSize;
    }

    public override byte[] IV
    {
        get => base.IV;
        // A copy is stored, so later changes to the caller's array do not reach the cipher.
        set { IVValue = (byte[])value.Clone(); }
    }

    public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
    {
        return CreateTransform(rgbKey, rgbIV, encrypt: false);
    }

    public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
    {
        return CreateTransform(rgbKey, rgbIV, encrypt: true);
    }

    /// <summary>
    /// Creates the cascade transform after checking the key and IV sizes.
    /// </summary>
    private ICryptoTransform CreateTransform(byte[] rgbKey, byte[] rgbIV, bool encrypt)
    {
        // The key length in bits must equal the summed KeySize exactly.
        if ((rgbKey.Length * 8) != KeySize)
        {
            throw new ArgumentException(IntegrityChecker.auu(1244146254), IntegrityChecker.auu(1244146262));
        }

        // The IV must match the smallest block size, for example 8 bytes for a 64-bit block.
        if ((rgbIV.Length * 8) != GetIvSize())
        {
            throw new ArgumentException(IntegrityChecker.auu(1244146275), "rgbIV");
        }

        return new CascadeTransform(mTransforms, rgbKey, rgbIV, encrypt);
    }

    public override void GenerateIV()
    {
        throw new NotSupportedException();
    }

    public override void GenerateKey()
    {
        throw new NotSupportedException();
    }
}
