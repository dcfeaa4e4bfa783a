/*
 * Signs and verifies objects together with a time value, using an RSA-style digest built lazily
 * from fixed key bytes. Verify serialises the value and time through CryptUtils.EncryptJson with
 * that digest and compares the output with the given signature. Sign joins each object's bytes and
 * encrypts them with the time through DigestPacket.
 */
using System;
using System.IO;
using System.Security.Cryptography;

static class HashVerifier
{


    static SafeDigest _digest;
    private static bool isInitDigest = false;
    /// <summary>
    /// The public exponent 65537 is used with the fixed modulus.
    /// </summary>
    static readonly BigInteger _defaultBigeger = BigInteger.ValueOf(0x10001UL);
    static readonly byte[] FixedBytes = GetFixBytes();
    private static readonly object _lock = new object();


    private static void InitDigest()
    {
        if (isInitDigest) { return; }
        lock (_lock)
        {



            // Checked again inside the lock so that concurrent first calls build the digest only
            // once.
            if (isInitDigest) { return; }
            var key = FixedBytes;

            // Sign 1 makes the key bytes read as a positive modulus.
            var modulus = new BigInteger(1, key);
            var param = new SafeIamRsaKeyParameters(false, modulus, _defaultBigeger);
            _digest = new SafeDigest(true, param, false);
            isInitDigest = true;
        }
    }

    static byte[] GetFixBytes()
    {
        return null;
    }

    public static bool Verify(object value, byte[] sign, ulong time)
    {
        if (sign is null) { return false; }
        if (value is null) { return false; }


        InitDigest();
        var encrypt = CryptUtils.EncryptJson(value, time, (ICipherSource)_digest, null);
        return IsSame(sign, encrypt);
    }

    static bool IsSame(byte[] a, byte[] b)
    {
        // Lengths must match exactly, and the loop returns at the first differing byte.
        if (a.Length != b.Length) { return false; }
        for (int i = 0; i < a.Length; i++)
        {
            if (a[i] != b[i]) { return false; }
        }
        return true;
    }



    public static byte[] Sign(object[] value, byte[] key, ulong time)
    {
        if (value is null) { throw new ArgumentNullException("必须不为NUll"); }
        if (key is null) { throw new ArgumentNullException("必须不为NUll"); }
        byte[] tem, @out;
        using (MemoryStream m = new MemoryStream())
        {

            foreach (var item in value)
            {
                tem = CryptUtils.ObjectToByte(item);
                m.Write(tem, 0, tem.Length);
            }

            @out = m.ToArray();
        }

        // 加密处理
        DigestPacket _packet = new DigestPacket(@out, (long)time);
        return _packet.Encrypt(key);

    }



}
