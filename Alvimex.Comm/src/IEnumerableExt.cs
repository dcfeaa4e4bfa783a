/*
 * LINQ-style extensions. One lazily projects each element into a key/value pair through two
 * selectors, which run again on every enumeration; the other passes the sequence to the
 * BindingCollection constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alvimex.Comm
{
    public static class IEnumerableExt
    {
        public static IEnumerable<KeyValuePair<TKey, TValue>> ToKeyValuePairs<TSource, TKey, TValue>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TValue> elementSelector)
        {
            return source.Select(x => new KeyValuePair<TKey, TValue>(keySelector(x), elementSelector(x)));
        }

        public static BindingCollection<T> ToBindingCollection<T>(this IEnumerable<T> source)
        {
            return new BindingCollection<T>(source);
        }
    }
}
