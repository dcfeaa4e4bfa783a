/*
 * Encrypts a byte range in place with the XXTEA block cipher. Encode checks the range and the key
 * and packs the bytes into little-endian 32-bit words. It then runs the rounds in Btea and writes
 * the words back over the same bytes.
 */
using System;

using System.Security.Cryptography;

static class XteaCipher
{


    private static uint MX(uint i, uint j, uint k, int p, uint e, uint[] v)
    {
        // Mixes the neighbouring words y and z with the round sum and with the key word chosen by
        // the low two bits of the position XOR e.
        return ((k >> 5 ^ j << 2) + (j >> 3 ^ k << 4)) ^ ((i ^ j) + (v[p & 3 ^ e] ^ k));
    }
    public static void Encode(byte[] data, int offset, int len, byte[] key)
    {
        // A null or empty data array is skipped.
        if (data == null || data.Length == 0)
        {
            return;
        }

        // The length must be a whole number of words and at least two words: 8 or 12 bytes pass, 6
        // or 10 do not.
        if (offset + len > data.Length || len % 4 != 0 || len < 8)
        {
            throw new System.ArgumentException("数据量不合规范");
        }
        // A key over 16 bytes throws ArgumentNullException, the same as a null key.
        if (key == null || key.Length > 16)
        {
            throw new System.ArgumentNullException("密钥为空或密钥不合规范");
        }

        var values = new uint[len / 4];
        ToUInt32(data, offset, len, values, 0);
        var keys = new uint[4];
        // Shorter keys leave the remaining key words at zero, and bytes beyond a multiple of four
        // are ignored, so a 10-byte key fills two words.
        ToUInt32(key, 0, key.Length, keys, 0);
        Btea(values, keys);
        ToByte32(values, 0, values.Length, data, offset);
    }
    static void Btea(uint[] v, uint[] k)
    {
        var n = v.Length - 1;
        if (n < 1)
        {
            return;
        }
        uint z = v[n], y;
        // The round count falls as blocks grow: 2 words give 6 + 26 = 32 rounds, and 4 words give
        // 19.
        var q = (int)(6 + 52 / (n + 1));
        uint sum = 0;
        int index;
        while (0 < q--)
        {
            sum += 0x9e3779b9;
            // e takes bits 2 and 3 of the sum to pick key words in this round.
            var e2 = sum >> 2 & 3;
            for (index = 0; index < n; index++)
            {
                y = v[index + 1];
                v[index] += MX(sum, y, z, index, e2, k);
                z = v[index];
            }
            // The last word wraps round to the first, with index equal to n after the loop.
            y = v[0];
            v[n] += MX(sum, y, z, index, e2, k);
            z = v[n];
        }
    }
    /// <summary>
    /// 数据转32位块
    /// </summary>
    /// <param name="data">数据</param>
    /// <param name="offset"></param>
    /// <param name="len"></param>
    /// <param name="values">32位块</param>
    /// <param name="v_offset"></param>
    /// <returns></returns>
    static uint[] ToUInt32(byte[] data, int offset, int len, uint[] values, int v_offset)
    {
        if (offset + len > data.Length)
        {
            throw new System.ArgumentException();
        }
        var vLen = len / 4;
        if (v_offset + vLen > values.Length)
        {
            throw new System.ArgumentException();
        }
        for (int i = offset, l = offset + vLen * 4, k = v_offset; i < l; i += 4, k++)
        {
            // Little-endian: bytes 01 02 03 04 become 0x04030201.
            values[k] =
                data[i] |
                (uint)data[i + 1] << 8 |
                (uint)data[i + 2] << 16 |
                (uint)data[i + 3] << 24;

        }
        return values;
    }
    /// <summary>
    /// 32位块转8位块
    /// </summary>
    /// <param name="finalValues">原32位块</param>
    /// <param name="offset">开始</param>
    /// <param name="len">长度</param>
    /// <param name="finalData">数据</param>
    /// <param name="d_offset">8位块开始</param>
    static void ToByte32(uint[] finalValues, int offset, int len, byte[] finalData, int d_offset)
    {
        if (offset + len > finalValues.Length)
        {
            throw new System.ArgumentException();
        }
        var dataLen = len * 4;
        if (d_offset + dataLen > finalData.Length)
        {
            throw new System.ArgumentException();
        }

        for (int i = d_offset, l = d_offset + dataLen; i < l; i += 4)
        {

            // Maps each output position back to its source word, relative to both offsets.
            var vl = finalValues[(i - d_offset) / 4 + offset];

            finalData[i] = (byte)vl;

            finalData[i + 1] = (byte)(vl >> 8);

            finalData[i + 2] = (byte)(vl >> 16);

            finalData[i + 3] = (byte)(vl >> 24);

        }
    }
}
