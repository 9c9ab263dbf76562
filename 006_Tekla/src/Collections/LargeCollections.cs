using System;
using System.Collections.Generic;
using System.Linq;

namespace Tekla.Collections
{
    /// <summary>
    /// Provides a pool for large <see cref="List{T}"/> and <see cref="Dictionary{TKey,TValue}"/> collection instances.
    /// </summary>
    /// <remarks>
    /// <para>
    /// If your code repetitively allocates large collections, you may benefit from using collections from this class to
    /// avoid unnecessary garbage collection.
    /// </para>
    /// <para>
    /// The collections created by this class are optimized for large data sets. Therefore, they are pre-sized to
    /// <see cref="MinimumCapacity"/>.
    /// </para>
    /// </remarks>
    /// <example>
    /// var list = LargeCollections.GetList&lt;int&gt;()
    /// try
    /// { ... }
    /// finally
    /// {
    ///     LargeCollections.PutList(list);
    /// }
    /// </example>
    public static class LargeCollections
    {
        /// <summary>
        /// Pooled collections are created with this capacity, and PutList rejects smaller lists.
        /// </summary>
        public const int MinimumCapacity = 200000;

        /// <summary>
        /// A nested generic static class gives each type pair its own pool, created on first use.
        /// </summary>
        private static class DictionaryPool<TKey, TValue>
        {
            /// <summary>
            /// A queue (a stack would also work) of pooled dictionary instances.
            /// </summary>
            public static readonly Queue<Dictionary<TKey, TValue>> Pool =
                new Queue<Dictionary<TKey, TValue>>();
        }

        private static class ListPool<TItem>
        {
            /// <summary>
            /// A queue (a stack would also work) of pooled list instances.
            /// </summary>
            public static readonly Queue<List<TItem>> Pool =
                new Queue<List<TItem>>();
        }

        /// <summary>
        /// The dictionary goes back to the pool even if the action throws; the action must not keep
        /// a reference.
        /// </summary>
        public static void UsingDictionary<TKey, TValue>(Action<Dictionary<TKey, TValue>> action)
        {
            var dictionary = GetDictionary<TKey, TValue>();
            try
            {
                action(dictionary);
            }
            finally
            {
                PutDictionary<TKey, TValue>(dictionary);
            }
        }

        /// <summary>
        /// Gets a large <see cref="Dictionary{TKey,TValue}"/> instance from the pool.
        /// </summary>
        /// <typeparam name="TKey">type of keys</typeparam>
        /// <typeparam name="TValue">type of values</typeparam>
        public static Dictionary<TKey, TValue> GetDictionary<TKey, TValue>()
        {
            return GetFromPool(DictionaryPool<TKey, TValue>.Pool,
                               () => new Dictionary<TKey, TValue>(MinimumCapacity));
        }

        /// <summary>
        /// Return a <see cref="Dictionary{TKey,TValue}"/> to the pool.
        /// </summary>
        /// <typeparam name="TKey">type of keys</typeparam>
        /// <typeparam name="TValue">type of values</typeparam>
        /// <param name="dictionary">Dictionary instance to return back to the pool</param>
        public static void PutDictionary<TKey, TValue>(Dictionary<TKey, TValue> dictionary)
        {
            if (dictionary == null) throw new ArgumentNullException("dictionary");

            // Clear keeps the allocated capacity, which is why reusing these instances is
            // worthwhile.
            dictionary.Clear();

            PutIntoPool(DictionaryPool<TKey, TValue>.Pool, dictionary);
        }

        public static void UsingList<TItem>(Action<List<TItem>> action)
        {
            var list = GetList<TItem>();
            try
            {
                action(list);
            }
            finally
            {
                PutList<TItem>(list);
            }
        }

        /// <summary>
        /// Gets a large <see cref="List{T}"/> instance from the pool.
        /// </summary>
        /// <typeparam name="TItem">type of items</typeparam>
        public static List<TItem> GetList<TItem>()
        {
            return GetFromPool(ListPool<TItem>.Pool,
                               () => new List<TItem>(MinimumCapacity));
        }

        /// <summary>
        /// Return a <see cref="List{T}"/> to the pool.
        /// </summary>
        /// <typeparam name="TItem">type of items</typeparam>
        /// <param name="list">The list to put back into the pool</param>
        public static void PutList<TItem>(List<TItem> list)
        {
            if (list == null) throw new ArgumentNullException("list");

            // Only lists of at least the minimum capacity are pooled, so GetList always hands out
            // a large list.
            if (list.Capacity < MinimumCapacity)
                throw new ArgumentException("List does not meet minimum capacity requirements.", "list");

            list.Clear();

            PutIntoPool(ListPool<TItem>.Pool, list);
        }

        #region Private utility methods

        private static T GetFromPool<T>(Queue<T> pool, Func<T> createNew)
        {
            // Only the queue access is locked; the factory runs outside the lock so other threads
            // are not held up by a large allocation.
            lock (pool)
            {
                if (pool.Count > 0)
                {
                    return pool.Dequeue();
                }
            }

            return createNew();
        }

        private static void PutIntoPool<T>(Queue<T> pool, T value)
        {
            // The same instance can be put in twice and would then be handed to two callers.
            lock (pool)
            {
                pool.Enqueue(value);
            }
        }
        #endregion
    }
}
