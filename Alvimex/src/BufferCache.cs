/*
 * Keeps two separate caches of byte data behind one lazy initialization. Fixed-size blocks sit in
 * a preallocated array, indexed by offset and guarded by _syncRoot. When no block matches,
 * StoreEntry reuses the slot with the oldest timestamp, and reads refresh that timestamp through
 * CopyEntry. Variable-length buffers are held by WeakReference under the separate _revision lock,
 * and a small ring of strong references keeps the most recently used ones from being collected.
 * Store methods initialize on their first call, while read methods return false until a store has
 * run.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 线程安全的数据块缓存
/// </summary>
internal sealed partial class BufferCache {
    /// <summary>
    /// 固定数目的缓存块
    /// </summary>
    private BlobCacheEntry[] _bytes;

    /// <summary>
    /// 缓存块的索引
    /// </summary>
    private Dictionary<int, BlobCacheEntry> _workBytes;

    /// <summary>
    /// 是否已初始化
    /// </summary>
    private volatile bool _clrWeak = false;

    /// <summary>
    /// 缓存配置
    /// </summary>
    private CacheOptions _options;

    /// <summary>
    /// 弱引用的索引
    /// </summary>
    private Dictionary<int, WeakReference> _wRefs;

    /// <summary>
    /// 弱引用索引的同步锁
    /// </summary>
    private object _revision;

    /// <summary>
    /// 触发弱引用清理的数目
    /// </summary>
    private int _wCount = 0;

    /// <summary>
    /// 最近使用的强引用数组（循环）
    /// </summary>
    private object[] _refBuffer;

    /// <summary>
    /// 强引用数组的当前位置
    /// </summary>
    private int _refCursor = 0;

    /// <summary>
    /// 线程安全同步锁
    /// </summary>
    private readonly object _syncRoot = new Object();

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="options">缓存配置</param>
    public BufferCache(CacheOptions options) {
        _options = options;
    }

    /// <summary>
    /// 首次使用时初始化
    /// </summary>
    private void EnsureInitialized() {
        // Double-checked locking: once initialized, callers skip the lock, and the second check
        // inside it stops racing threads from allocating twice.
        if (_clrWeak) {
            return;
        }
        lock (_syncRoot) {
            if (_clrWeak) {
                return;
            }
            _bytes = new BlobCacheEntry[_options.GetBlockCount()];
            for (int i = 0; i < _options.GetBlockCount(); i++) {
                _bytes[i] = new BlobCacheEntry();
            }
            _workBytes = new Dictionary<int, BlobCacheEntry>();
            _wRefs = new Dictionary<int, WeakReference>();
            _revision = new object();
            _wCount = _options.GetWeakThreshold();
            _refBuffer = new object[_options.GetRecentCount()];
            // Set only after every field is assigned, because readers that see it true use these
            // fields without taking the lock.
            _clrWeak = true;
        }
    }

    /// <summary>
    /// 写入缓存块，已满时替换最久未用的块
    /// </summary>
    public void StoreEntry(BlobCacheEntry entry) {
        EnsureInitialized();
        lock (_syncRoot) {
            BlobCacheEntry cached;
            // Null values in the index mark evicted offsets and count as misses. A hit copies only
            // the caller's timestamp onto the block and leaves its payload as it was.
            if (_workBytes.TryGetValue(entry.offset, out cached) && cached != null) {
                cached.timestamp = entry.timestamp;
                return;
            }
            // Only a strictly older timestamp moves the choice, so ties keep the lowest slot: with
            // t0 later than t1 and t1 equal to t2, slot 1 is reused.
            int index = 0;
            DateTime oldest = _bytes[0].timestamp;
            for (int i = 1; i < _options.GetBlockCount(); i++) {
                if (_bytes[i].timestamp < oldest) {
                    index = i;
                    oldest = _bytes[i].timestamp;
                }
            }
            cached = _bytes[index];
            // The old offset of a reused slot is set to null in the index rather than removed.
            if (cached.payload == null) {
                cached.payload = new byte[_options.GetBlockSize()];
            } else {
                _workBytes[cached.offset] = null;
            }
            // CopyEntry stamps the block with the current time, making it the newest, and also
            // writes that time back into the caller's entry.
            CopyEntry(entry, cached);
            _workBytes[cached.offset] = cached;
            // Null markers pile up in the index; with 4 blocks they are swept once it holds more
            // than 8 entries.
            if (_workBytes.Count > _options.GetBlockCount() * 2) {
                RemoveEmptyEntries();
            }
        }
    }

    /// <summary>
    /// 移除索引中已失效的项
    /// </summary>
    private void RemoveEmptyEntries() {
        Dictionary<int, BlobCacheEntry> index = _workBytes;
        List<int> emptyKeys = new List<int>();
        foreach (KeyValuePair<int, BlobCacheEntry> pair in index) {
            if (pair.Value == null) {
                emptyKeys.Add(pair.Key);
            }
        }
        foreach (int key in emptyKeys) {
            index.Remove(key);
        }
    }

    /// <summary>
    /// 读取缓存块
    /// </summary>
    public bool TryGetEntry(int key, ref BlobCacheEntry entry) {
        if (!_clrWeak) {
            return false;
        }
        lock (_syncRoot) {
            BlobCacheEntry cached;
            // The caller's entry must already have a payload at least one block long, because
            // CopyEntry always copies a full block.
            if (_workBytes.TryGetValue(key, out cached) && cached != null) {
                CopyEntry(cached, entry);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 复制缓存块，并刷新来源的时间
    /// </summary>
    private void CopyEntry(BlobCacheEntry source, BlobCacheEntry target) {
        // Refreshing the source here is what makes a read through TryGetEntry count as a use when
        // choosing a slot to evict.
        source.timestamp = DateTime.UtcNow;
        target.offset = source.offset;
        target.length = source.length;
        target.timestamp = source.timestamp;
        Buffer.BlockCopy(source.payload, 0, target.payload, 0, _options.GetBlockSize());
    }

    /// <summary>
    /// 保留最近使用对象的强引用
    /// </summary>
    private void KeepAlive(object item) {
        // Callers hold _revision. An item already in the ring is not added again and does not move
        // the cursor.
        for (int i = 0; i < _refBuffer.Length; i++) {
            if (_refBuffer[i] == item) {
                return;
            }
        }
        // With three slots the cursor goes 0, 1, 2, 0, overwriting the oldest strong reference
        // each time.
        _refBuffer[_refCursor] = item;
        _refCursor++;
        if (_refCursor == _refBuffer.Length) {
            _refCursor = 0;
        }
    }

    /// <summary>
    /// 清理已被回收的弱引用
    /// </summary>
    private void PruneWeakReferences() {
        if (_wRefs.Count >= _wCount) {
            Dictionary<int, WeakReference> alive = new Dictionary<int, WeakReference>();
            foreach (KeyValuePair<int, WeakReference> pair in _wRefs) {
                if (pair.Value.IsAlive) {
                    alive.Add(pair.Key, pair.Value);
                }
            }
            _wRefs = alive;
            // The next threshold is twice the surviving count, at least 10: 25 live entries give
            // 50, and 3 give 10.
            _wCount = Math.Max(alive.Count * 2, 10);
        }
    }

    /// <summary>
    /// 以弱引用缓存字节数组
    /// </summary>
    public void StoreBuffer(int key, byte[] buffer, int offset, int length, bool isPartial) {
        EnsureInitialized();
        lock (_revision) {
            WeakReference reference;
            CachedBuffer item = null;
            if (_wRefs.TryGetValue(key, out reference)) {
                item = reference.Target as CachedBuffer;
                // Set is called on a live item only when the new length exceeds its data length;
                // otherwise the cached data is kept.
                if (item != null && item.Data.Length < length) {
                    item.Set(buffer, offset, length, isPartial);
                }
            }
            // Reached when the key is new or its target was collected; pruning runs before the
            // fresh reference is added.
            if (item == null) {
                PruneWeakReferences();
                item = new CachedBuffer(buffer, offset, length, isPartial);
                _wRefs[key] = new WeakReference(item);
            }
            KeepAlive(item);
        }
    }

    /// <summary>
    /// 读取以弱引用缓存的字节数组
    /// </summary>
    public bool TryReadBuffer(int key, byte[] buffer, int offset, int length, out int read) {
        read = 0;
        if (!_clrWeak) {
            return false;
        }
        lock (_revision) {
            WeakReference reference;
            if (!_wRefs.TryGetValue(key, out reference)) {
                return false;
            }
            CachedBuffer item = reference.Target as CachedBuffer;
            if (item == null) {
                return false;
            }
            // With 100 bytes stored and 150 requested, read becomes 100 if the item is partial,
            // and otherwise the call returns false; a request for 80 copies exactly 80 bytes from
            // the start of Data.
            int available = item.Data.Length;
            read = length;
            if (available < length) {
                if (!item.IsPartial) {
                    return false;
                }
                read = available;
            }
            Buffer.BlockCopy(item.Data, 0, buffer, offset, read);
            KeepAlive(item);
            return true;
        }
    }

    /// <summary>
    /// 缓存的字节数组
    /// </summary>
    private sealed partial class CachedBuffer {
        /// <summary>
        /// 字节数组
        /// </summary>
        public byte[] Data;

        /// <summary>
        /// 是否只是部分数据
        /// </summary>
        public bool IsPartial;

        public CachedBuffer() {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="buffer">字节数组</param>
        /// <param name="offset">字节开始的偏移值</param>
        /// <param name="length">要写入的字节数目</param>
        /// <param name="isPartial">是否只是部分数据</param>
        public CachedBuffer(byte[] buffer, int offset, int length, bool isPartial) {
            // State comes from Set, which StoreBuffer also calls to replace a cached item's data.
            Set(buffer, offset, length, isPartial);
        }
    }
}
