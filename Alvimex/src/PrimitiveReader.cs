/*
 * Reads primitive values, characters and length-prefixed strings from a ByteStreamBase, decoding
 * text through one stateful Decoder. Fixed-size values are first pulled into mBuffer by FillN and
 * then assembled in a byte order chosen per type. ReadInt32 hands the work to a ByteBufferStream
 * source instead. Float, double and decimal bytes are rearranged into a reused 16-byte scratch
 * array and decoded through a cached MemoryStream and BinaryReader. Character reads go through
 * InternalReadChars or InternalReadOneChar, and the former decodes straight from a
 * ByteBufferStream's buffer when it can. Close releases the stream and the buffers, and reads
 * after that throw.
 */
using System;
using System.IO;

/// <summary>
/// A binary reader over a byte stream.
/// </summary>
sealed class PrimitiveReader : IDisposable
{
    /// <summary>
    /// The public constructor always uses UTF-8, so m2byteChar stays false for readers built here.
    /// </summary>
    public PrimitiveReader(ByteStreamBase s) : this(s, new System.Text.UTF8Encoding())
    {
    }

    private PrimitiveReader(ByteStreamBase s, System.Text.Encoding e)
    {
        if (s == null) throw new ArgumentNullException();
        if (e == null) throw new ArgumentNullException();

        // A stream that cannot be read is rejected before any field is set.
        if (!s.CanRead)
            throw new ArgumentException();

        mStream = s;
        mDecoder = e.GetDecoder();
        // ReadString decodes 128-byte chunks, so its char buffer is sized to the most chars 128
        // bytes can yield.
        mMaxCharsSize = e.GetMaxCharCount(128);
        int num = e.GetMaxByteCount(1);

        // mBuffer must hold at least 16 bytes because ReadDecimal fills 16 and the 64-bit reads
        // fill 8, whatever the encoding's per-char byte count.
        if (num < 16)
            num = 16;

        mBuffer = new byte[num];
        mCharBuffer = null;
        mByteBuffer = null;
        // Only UnicodeEncoding counts as two bytes per char; the one-char reader then reads byte
        // pairs and InternalReadChars doubles its byte request.
        m2byteChar = e is System.Text.UnicodeEncoding;
        // Decided once here: a ByteBufferStream lets InternalReadChars and ReadInt32 work on its
        // buffer directly.
        useBufferStreamRead = mStream is ByteBufferStream;
    }

    /// <summary>
    /// Returns the underlying stream associated with the binary reader.
    /// </summary>
    public ByteStreamBase GetSource()
    {
        return mStream;
    }

    public void Close()
    {
        Dispose(true);
    }

    private void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The field is cleared before Close is called, so the reader counts as closed even if
            // Close throws.
            ByteStreamBase stream = mStream;
            
            mStream = null;
            
            stream?.Close();
        }

        // With the buffers dropped, later reads fail in EnsureNotClosed.
        mStream = null;
        mBuffer = null;
        mDecoder = null;
        mByteBuffer = null;
        mOneChar = null;
        mCharBuffer = null;
    }

    void IDisposable.Dispose()
    {
        Dispose(true);
    }

    /// <summary>
    /// Peeks the next available character without moving the position.
    /// </summary>
    public int PeekCharCode()
    {
        EnsureNotClosed();

        // Without seeking the position cannot be restored, so -1 is returned, the same value as
        // end of stream.
        if (!mStream.CanSeek)
        {
            return -1;
        }
        
        long position = mStream.Position;
        
        int result = ReadCharCode();
        
        mStream.Position = position;

        return result;
    }

    /// <summary>
    /// Reads the next character from the stream, advancing the position.
    /// </summary>
    public int ReadCharCode()
    {
        EnsureNotClosed();

        return InternalReadOneChar();
    }

    public bool ReadBoolean()
    {
        FillN(1);

        // Any non-zero byte reads as true.
        return mBuffer[0] != 0;
    }
    
    public byte ReadByte()
    {
        EnsureNotClosed();

        // Reads straight from the stream, bypassing mBuffer.
        int value = mStream.ReadByte();

        if (value == -1)
        {
            throw new Exception();
        }
        return (byte)value;
    }

    public sbyte ReadSByte()
    {
        FillN(1);

        return (sbyte)mBuffer[0];
    }

    public char ReadChar()
    {
        int num = ReadCharCode();
        // -1 means end of stream; unlike ReadCharCode, this method throws there.
        if (num == -1)
        {
            throw new Exception();
        }

        return (char)num;
    }
    
    static decimal ToDecimal(int low, int mid, int high, int scaleAndSignExponent)
    {
        // Bit 31 holds the sign and bits 16 to 23 the scale, as in the fourth int of
        // decimal.GetBits; 0x80020000 is negative with scale 2.
        bool isNegative = (scaleAndSignExponent & 0x80000000) != 0;
        byte scale = (byte)(scaleAndSignExponent >> 16);

        return new decimal(low, mid, high, isNegative, scale);
    }
    
    internal static decimal ToDecimal(byte[] decRawBits)
    {
        // Each four-byte group is little-endian: bytes 0-3 are the low int, 4-7 the middle, 8-11
        // the high, 12-15 the flags; bytes 01 00 00 00 give a low part of 1.
        int lowBits = decRawBits[0] | (decRawBits[1] << 8) | (decRawBits[2] << 16) | (decRawBits[3] << 24);
        int midBits = decRawBits[4] | (decRawBits[5] << 8) | (decRawBits[6] << 16) | (decRawBits[7] << 24);
        int highBits = decRawBits[8] | (decRawBits[9] << 8) | (decRawBits[10] << 16) | (decRawBits[11] << 24);
        int exponentAndSignBits = decRawBits[12] | (decRawBits[13] << 8) | (decRawBits[14] << 16) | (decRawBits[15] << 24);
        return ToDecimal(lowBits, midBits, highBits, exponentAndSignBits);
    }

    /// <summary>
    /// Reads the next string from the stream.
    /// </summary>
    public string ReadString()
    {
        int num;
        int num2 = 0;
        EnsureNotClosed();

        // The length prefix counts bytes, not chars.
        num = Read7BitEncodedInt();
        if (num < 0)
        {
            throw new IOException();
        }

        if (num == 0)
        {
            return string.Empty;
        }

        // Allocated on first use and shared with the other char reads.
        if (mByteBuffer == null)
        {
            mByteBuffer = new byte[128];
        }

        if (mCharBuffer == null)
        {
            mCharBuffer = new char[mMaxCharsSize];
        }

        System.Text.StringBuilder stringBuilder = null;
        do
        {
            // At most 128 bytes per pass: a 300-byte string takes passes of 128, 128 and 44.
            int num4 = num - num2;
            if (num4 > 128)
            {
                num4 = 128;
            }

            // Read may return fewer bytes than asked, and the loop continues; zero means the
            // stream ended before the full length.
            int num3 = mStream.Read(mByteBuffer, 0, num4);
            if (num3 == 0)
            {
                throw new Exception();
            }

            // A multi-byte sequence cut at a chunk edge is held by the decoder and completed on
            // the next pass.
            int chars = mDecoder.GetChars(mByteBuffer, 0, num3, mCharBuffer, 0);
            // When the whole string arrived in one read, it is built without a StringBuilder.
            if (num2 == 0 && num3 == num)
            {
                return new string(mCharBuffer, 0, chars);
            }

            if (stringBuilder == null)
            {
                stringBuilder = new System.Text.StringBuilder(num);
            }

            stringBuilder.Append(mCharBuffer, 0, chars);
            num2 += num3;
        } while (num2 < num);

        return stringBuilder.ToString();
    }

    /// <summary>
    /// Reads up to count characters into the buffer.
    /// </summary>
    public int ReadChars(char[] buffer, int index, int count)
    {
        if (buffer == null)
        {
            throw new ArgumentNullException("buffer", "Buffer cannot be null.");
        }

        if (index < 0)
        {
            throw new ArgumentOutOfRangeException();
        }

        if (count < 0)
        {
            throw new ArgumentOutOfRangeException();
        }

        // The span index..index+count must lie inside the buffer.
        if (buffer.Length - index < count)
        {
            throw new ArgumentException();
        }

        EnsureNotClosed();

        return InternalReadChars(buffer, index, count);
    }

    
    int InternalReadChars(char[] buffer, int index, int count)
    {
        int num = 0;
        int num2 = 0;
        int num3 = count;
      
        if (mByteBuffer == null)
        {
            mByteBuffer = new byte[128];
        }

        // num3 is the number of chars still wanted, and num2 the byte request for this pass.
        while (num3 > 0)
        {
            num2 = num3;

            if (m2byteChar)
            {
                // With two bytes per char, 100 chars ask for 200 bytes, which the next check caps
                // at 128.
                num2 <<= 1;
            }

            if (num2 > 128)
            {
                num2 = 128;
            }

            // Decodes from the stream's own buffer at its current position, using the byte count
            // Skip returns.
            if (useBufferStreamRead)
            {
                ByteBufferStream bufferStream = (ByteBufferStream)mStream;
                int position = bufferStream.GetPosition();
                num2 = bufferStream.Skip(num2);
                if (num2 == 0)
                {
                    // When input runs out, the number of chars delivered so far is returned.
                    return count - num3;
                }

                num = mDecoder.GetChars(bufferStream.GetBuffer(), position, num2, buffer, index);
            }
            else
            {
                num2 = mStream.Read(mByteBuffer, 0, num2);
                if (num2 == 0)
                {
                    return count - num3;
                }

                num = mDecoder.GetChars(mByteBuffer, 0, num2, buffer, index);
            }

            // A pass can decode fewer chars than bytes, so the loop runs until count chars are
            // produced.
            num3 -= num;
            index += num;
        }

        return count;
    }

    /// <summary>
    /// Reads a single character, restoring the position if decoding fails.
    /// </summary>
    private int InternalReadOneChar()
    {
        int index = 0;
        int result = 0;
        int value = 0;

        long position = 0;
        
        // The position is recorded only when the stream can seek, so a decoding failure can rewind
        // to it.
        if (mStream.CanSeek)
        {
            position = mStream.Position;
        }

        if (mByteBuffer == null)
        {
            mByteBuffer = new byte[128];
        }

        if (mOneChar == null)
        {
            mOneChar = new char[1];
        }

        // Loops while the decoder has produced no char; a lead byte of a multi-byte UTF-8 sequence
        // gives 0, so the next byte is read.
        while (result == 0)
        {
            index = m2byteChar ? 2 : 1;
            
            value = mStream.ReadByte();
            
            mByteBuffer[0] = (byte)value;
            
            // The -1 already stored as 0xFF is never decoded, because index 0 returns first.
            if (value == -1)
            {
                index = 0;
            }

            if (index == 2)
            {
                value = mStream.ReadByte();

                mByteBuffer[1] = (byte)value;

                // With two-byte chars, a lone first byte at end of stream is still passed to the
                // decoder.
                if (value == -1)
                {
                    index = 1;
                }
            }

            if (index == 0)
            {
                // -1 means end of stream was reached before a char was completed.
                return -1;
            }

            try
            {
                result = mDecoder.GetChars(mByteBuffer, 0, index, mOneChar, 0);
            }
            catch
            {
                if (mStream.CanSeek)
                {
                    // Seeks back by the distance read since entry, then rethrows the decoder's
                    // exception.
                    mStream.Seek(position - mStream.Position, SeekOrigin.Current);
                }

                throw;
            }
        }

        return mOneChar[0];
    }

    /// <summary>
    /// Reads a specified number of characters from the stream.
    /// </summary>
    public char[] ReadCharArray(int count)
    {
        EnsureNotClosed();

        if (count < 0)
        {
            throw new ArgumentOutOfRangeException();
        }

        char[] array = new char[count];
        // A short read shrinks the result to the chars actually delivered.
        int num = InternalReadChars(array, 0, count);
        if (num != count)
        {
            char[] array2 = new char[num];
            // BlockCopy counts bytes, hence two bytes per char.
            Buffer.BlockCopy(array, 0, array2, 0, 2 * num);
            array = array2;
        }

        return array;
    }

    /// <summary>
    /// Reads up to count bytes into the buffer.
    /// </summary>
    public int ReadBytesInto(byte[] buffer, int index, int count)
    {
        if (buffer == null)
        {
            throw new ArgumentNullException();
        }

        if (index < 0)
        {
            throw new ArgumentOutOfRangeException();
        }

        if (count < 0)
        {
            throw new ArgumentOutOfRangeException();
        }

        if (buffer.Length - index < count)
        {
            throw new ArgumentException();
        }

        EnsureNotClosed();
        
        // A single Read, which may return fewer than count bytes, or 0 at end of stream.
        return mStream.Read(buffer, index, count);
    }

    private void EnsureNotClosed()
    {
        if (mStream == null)
        {
            throw new Exception();
        }
    }

    /// <summary>
    /// Reads a specified number of bytes from the stream.
    /// </summary>
    public byte[] ReadBytes(int count)
    {
        if (count < 0)
        {
            throw new ArgumentOutOfRangeException();
        }

        EnsureNotClosed();

        var result = new byte[count];

        int i = 0;

        // Loops until count bytes arrive or the stream ends; asking for 10 with 6 left returns a
        // 6-byte array.
        do
        {
            int num2 = mStream.Read(result, i, count);
            
            if (num2 == 0)
            {
                break;
            }

            i += num2;
            count -= num2;
        } while (count > 0);

        if (i != result.Length)
        {
            var array2 = new byte[i];
            
            Buffer.BlockCopy(result, 0, array2, 0, i);
            
            result = array2;
        }

        return result;
    }

    /// <summary>
    /// Fills the buffer with a specified number of bytes given by @num 
    /// </summary>
    private void FillN(int num)
    {
        EnsureNotClosed();

        int num2 = 0;
        int num3;
        
        // One byte goes through ReadByte; larger counts loop over Read, since it may return short,
        // and end of stream throws.
        if (num == 1)
        {
            num3 = mStream.ReadByte();
            if (num3 == -1)
            {
                throw new Exception();
            }

            mBuffer[0] = (byte)num3;
        }
        else
        {
            do
            {
                num3 = mStream.Read(mBuffer, num2, num - num2);
                if (num3 == 0)
                {
                    throw new Exception();
                }

                num2 += num3;
            } while (num2 < num);
        }
    }

    /// <summary>
    /// Gets a 7-bit encoded int value
    /// </summary>
    internal int Read7BitEncodedInt()
    {
        // Seven bits per byte, lowest group first, with the high bit meaning more bytes follow;
        // 0xAC 0x02 gives 0x2C | (0x02 << 7) = 300.
        int value = 0;
        int i = 0;
        byte num2;

        do
        {
            // Five bytes carry 35 bits, so a sixth byte is rejected as malformed.
            if (i == 35)
            {
                throw new FormatException();
            }

            num2 = ReadByte();
            value |= (num2 & 127) << i;
            i += 7;
        } while ((num2 & 128) != 0);

        return value;
    }

    public int ReadInt32()
    {
        if (useBufferStreamRead)
        {
            return ((ByteBufferStream)mStream).ReadInt32();
        }

        FillN(4);
      
        // Significance runs through bytes 0, 2, 1, 3 from low to high: bytes 01 02 03 04 give
        // 0x04020301.
        return mBuffer[0] | (mBuffer[3] << 0x18) | (mBuffer[1] << 0x10) | (mBuffer[2] << 8);
    }

    public uint ReadUInt32()
    {
        FillN(4);

        // Significance runs through bytes 1, 0, 3, 2 from low to high: bytes 01 02 03 04 give
        // 0x03040102.
        return (uint)mBuffer[3] << 16 | mBuffer[1] | (uint)mBuffer[0] << 8 | (uint)mBuffer[2] << 24;
    }
    
    public long ReadInt64()
    {
        FillN(8);

        byte[] buffer = mBuffer;
        // The low word takes bytes 0, 7, 1, 2 and the high word bytes 4, 3, 6, 5, each from least
        // to most significant.
        uint num = (uint)(buffer[7] << 8 | buffer[2] << 24 | buffer[0] | buffer[1] << 16);
        uint num2 = (uint)(buffer[5] << 24 | buffer[6] << 16 | buffer[4] | buffer[3] << 8);

        return num | ((long)num2 << 32);
    }

    public ulong ReadUInt64()
    {
        FillN(8);

        byte[] buffer = mBuffer;
        // The low word takes bytes 6, 4, 2, 5 and the high word bytes 0, 3, 1, 7, each from least
        // to most significant.
        uint num = (uint)(buffer[2] << 16 | buffer[5] << 24 | buffer[4] << 8 | buffer[6]);
        uint num2 = (uint)(buffer[1] << 16 | buffer[0] | buffer[7] << 24 | buffer[3] << 8);
        return num | ((ulong)num2 << 32);
    }
    
    public short ReadInt16()
    {
        FillN(2);

        // Big-endian: bytes 01 02 give 0x0102, which is 258.
        return (short)((mBuffer[0] << 8) | mBuffer[1]);
    }

    public ushort ReadUInt16()
    {
        FillN(2);

        return (ushort)(mBuffer[1] | (mBuffer[0] << 8));
    }

    /// <summary>
    /// Allocates the byte buffer.
    /// </summary>
    private byte[] AllocateByteBuffer()
    {
        // One 16-byte scratch array is reused by every float, double and decimal read.
        byte[] result = mHingeByte;

        if (result == null)
        {
            mHingeByte = result = new byte[16];
        }

        return result;
    }

    /// <summary>
    /// Reads a single precision floating point number from the stream.
    /// </summary>
    public float ReadSingle2()
    {
        FillN(4);

        byte[] buffer = mBuffer;
        byte[] hingeByte = AllocateByteBuffer();
        
        // Scratch positions 0 to 3 take stream bytes 3, 1, 2, 0, giving the little-endian order
        // BinaryReader expects.
        hingeByte[1] = buffer[1];
        hingeByte[3] = buffer[0];
        hingeByte[2] = buffer[2];
        hingeByte[0] = buffer[3];
   
        // All 16 scratch bytes are written to the memory stream, but ReadSingle uses only the
        // first four.
        return GetBinaryReaderBits(hingeByte).ReadSingle();
    }

    /// <summary>
    /// Reads a double precision floating point number from the stream.
    /// </summary>
    public double ReadDouble2()
    {
        FillN(8);

        byte[] buffer = mBuffer;
        byte[] hingeByte = AllocateByteBuffer();

       
        // Scratch positions 0 to 7 take stream bytes 2, 5, 4, 3, 6, 1, 7, 0.
        hingeByte[5] = buffer[1];
        hingeByte[2] = buffer[4];
        hingeByte[0] = buffer[2];
        hingeByte[3] = buffer[3];
        hingeByte[7] = buffer[0];
        hingeByte[4] = buffer[6];
        hingeByte[1] = buffer[5];
        hingeByte[6] = buffer[7];

        return GetBinaryReaderBits(hingeByte).ReadDouble();
    }


    public decimal ReadDecimal()
    {
        FillN(16);

        byte[] buffer = mBuffer;
        var hingeByte = AllocateByteBuffer();
        
        
        // Scratch positions 0 to 15 take stream bytes 14, 2, 6, 13, 15, 12, 1, 9, 3, 4, 8, 10, 0,
        // 5, 11, 7; ToDecimal then reads them as four little-endian ints.
        hingeByte[14] = buffer[11];
        hingeByte[5] = buffer[12];
        hingeByte[7] = buffer[9];
        hingeByte[6] = buffer[1];
        hingeByte[10] = buffer[8];
        hingeByte[11] = buffer[10];
        hingeByte[8] = buffer[3];
        hingeByte[0] = buffer[14];
        hingeByte[4] = buffer[15];
        hingeByte[3] = buffer[13];
        hingeByte[1] = buffer[2];
        hingeByte[2] = buffer[6];
        hingeByte[15] = buffer[7];
        hingeByte[9] = buffer[4];
        hingeByte[12] = buffer[0];
        hingeByte[13] = buffer[5];
        
        return ToDecimal(hingeByte);
    }

    /// <summary>
    /// Returns a reader positioned over the given bytes.
    /// </summary>
    private BinaryReader GetBinaryReaderBits(byte[] hingeByte)
    {
        var memoryStream = mOutputStream;
        var binaryReader = mInput_BinaryReader;
        
        // Created once; later calls rewind to 0, overwrite the same 16 bytes and rewind again, so
        // the stream never grows past 16 bytes.
        if (memoryStream == null)
        {
            mOutputStream = memoryStream = new MemoryStream(8);
            mInput_BinaryReader = binaryReader = new BinaryReader(memoryStream);
        }
        else
        {
            // BaseStream is the cached memory stream, so this rewinds the same stream that is
            // written next.
            binaryReader.BaseStream.Position = 0L;
        }
        
        memoryStream.Write(hingeByte, 0, hingeByte.Length);
        memoryStream.Position = 0L;

        return binaryReader;
    }

    // Fields
    private ByteStreamBase mStream;
    /// <summary>
    /// Scratch space for FillN, at least 16 bytes.
    /// </summary>
    private byte[] mBuffer;
    private System.Text.Decoder mDecoder;
    /// <summary>
    /// 128-byte chunk buffer for string and char reads.
    /// </summary>
    private byte[] mByteBuffer;
    /// <summary>
    /// Sized by mMaxCharsSize and used only by ReadString.
    /// </summary>
    private char[] mCharBuffer;
    private char[] mOneChar;
    private int mMaxCharsSize;
    /// <summary>
    /// True only for UnicodeEncoding; the public constructor never sets it.
    /// </summary>
    private bool m2byteChar;
    /// <summary>
    /// Shared 16-byte reorder area handed out by AllocateByteBuffer.
    /// </summary>
    private byte[] mHingeByte;
    private MemoryStream mOutputStream;
    private BinaryReader mInput_BinaryReader;
    /// <summary>
    /// Set once when the source is a ByteBufferStream.
    /// </summary>
    private bool useBufferStreamRead;
}
