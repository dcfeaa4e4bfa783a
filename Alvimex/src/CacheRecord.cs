/*
 * Holds a string key and a byte array together with the time they were cached; that time defaults
 * to the local time at construction and can be overwritten.
 */
using System;

public sealed class CacheRecord
{
    private string key;

    private byte[] data;

    private DateTime cachedAt = DateTime.Now;

    public CacheRecord()
    {
    }

    public string GetKey() => key;

    public void SetKey(string value) => key = value;

    public byte[] GetData() => data;

    public void SetData(byte[] value) => data = value;

    public DateTime GetCachedAt() => cachedAt;

    public void SetCachedAt(DateTime value) => cachedAt = value;
}
