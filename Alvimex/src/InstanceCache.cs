/*
 * Hands out one BufferCache per distinct CacheOptions value, creating it on first request under a
 * lock so concurrent callers share the same instance.
 */
using System;
using System.Collections.Generic;

internal sealed class InstanceCache
{
    private Dictionary<CacheOptions, BufferCache> caches;
    private object syncRoot = new object();

    internal BufferCache GetOrCreate(CacheOptions options)
    {
        if (options == null)
        {
            throw new ArgumentNullException();
        }
        lock (syncRoot)
        {
            // Created lazily inside the lock, so it stays null until the first request.
            if (caches == null)
            {
                caches = new Dictionary<CacheOptions, BufferCache>();
            }
            BufferCache cache;
            // Lookup uses CacheOptions equality, so options that compare equal share one cache.
            if (!caches.TryGetValue(options, out cache))
            {
                cache = new BufferCache(options);
                caches[options] = cache;
            }
            return cache;
        }
    }
}
