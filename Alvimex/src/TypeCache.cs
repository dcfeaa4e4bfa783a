using System;
using System.Collections.Concurrent;

/// <summary>
/// Process-wide cache: a value is made by its factory on the first request for its key and then
/// shared.
/// </summary>
public sealed class TypeCache<TKey, TValue>
{
    private readonly ConcurrentDictionary<TKey, TValue> items = new ConcurrentDictionary<TKey, TValue>();

    public TValue GetOrAdd(TKey key, Func<TValue> factory)
    {
        return items.GetOrAdd(key, _ => factory());
    }
}
