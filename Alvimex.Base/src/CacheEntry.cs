/*
 * Holds a key byte range and a UTC expiry one tick after construction.
 */
using System;
using System.Security.Cryptography;

sealed class CacheEntry
{
    public byte[] AccessKey;
    public int offset;
    public int length;
    public DateTime Expiry = DateTime.UtcNow.AddTicks(1);


    public CacheEntry() { }
}
