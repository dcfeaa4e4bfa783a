/*
 * Keeps a growable byte buffer inside a SecureString, one character per byte stored as the byte
 * plus one. Reads copy the whole string into unmanaged memory, take one UTF-16 unit and zero the
 * copy before freeing it; writes past the end pad the gap with encoded zeros.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;

internal sealed class SecureStringValue : IByteStream, IDisposable
{
    private SecureString buffer = new SecureString();

    public SecureStringValue()
    {
    }

    #region 受托成员

    public int Length
    {
        get
        {
            return this.buffer.Length;
        }
    }

    public IByteStream Clone()
    {
        // The clone is a new, empty buffer; none of the stored bytes are copied.
        return new SecureStringValue();
    }

    public void ReadByteAt(int index, out byte value)
    {
        if (index < 0 || index >= this.Length)
        {
            throw new ArgumentOutOfRangeException();
        }

        var pointer = IntPtr.Zero;
        var temp = '\0';
        try
        {
            pointer = Marshal.SecureStringToGlobalAllocUnicode(this.buffer);
            // Each character takes two bytes in the Unicode copy, so byte index 3 is read at
            // offset 6.
            temp = (char)Marshal.ReadInt16(pointer, index * 2);
            value = DecodeChar(temp, index);
        }
        finally
        {
            VolatileAccess.ReadInto(ref temp);
            if (pointer != IntPtr.Zero)
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }
    }

    /// <summary>
    /// Writing past the end pads the gap first: with length 2 and index 4, encoded zeros are
    /// appended at 2 and 3 and the value at 4.
    /// </summary>
    public void ReplaceByteAt(int index, ref byte value)
    {
        var i = this.buffer.Length;
        while (true)
        {
            if (i > index)
            {
                this.buffer.SetAt(index, EncodeByte(value, index));
                break;
            }
            if (i == index)
            {
                this.buffer.AppendChar(EncodeByte(value, i));
                break;
            }

            this.buffer.AppendChar(EncodeByte(0, i));
            ++i;
        }
    }

    private static char EncodeByte(byte value, int index)
    {
        // Byte 0 becomes character 1 and 255 becomes 256, so no stored byte maps to the null
        // character.
        return (char)(value + 1);
    }

    private static byte DecodeChar(char value, int index)
    {
        return (byte)(value - 1);
    }

    public void Clear()
    {
        this.buffer.Clear();
    }

    #endregion

    public void Dispose()
    {
        this.buffer.Dispose();
        this.buffer = null;
    }
}
