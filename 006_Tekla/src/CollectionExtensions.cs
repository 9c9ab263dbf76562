using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Tekla
{
    /// <summary>
    ///   CollectionExtensions contain extension methods to collections (predominantly extension methods to
    ///   <see cref = "IDictionary{TKey,TValue}" /> and IEnumerable{T})
    /// </summary>
    public static class CollectionExtensions
    {
        #region Constants
        /// <summary>
        /// Segment is not referenced by the methods in this class.
        /// </summary>
        private const int Segment = 8;
        #endregion

        #region Collection extension methods

        /// <summary>
        /// Gets an observable collection as read-only.
        /// </summary>
        public static ReadOnlyObservableCollection<T> AsReadOnly<T>(this ObservableCollection<T> instance)
        {
            return new ReadOnlyObservableCollection<T>(instance);
        }

        /// <summary>
        /// Converts a bit array to a byte array.
        /// </summary>
        public static byte[] AsBytes(this BitArray array)
        {
            // Rounds up to whole bytes, e.g. 9 bits need (9 + 7) / 8 = 2 bytes.
            var data = new byte[(array.Length + 7) / 8];
            array.CopyTo(data, 0);
            return data;
        }

        /// <summary>
        /// Converts a byte array to a bit array.
        /// </summary>
        public static BitArray AsBitArray(this byte[] array)
        {
            return new BitArray(array);
        }

        /// <summary>
        /// Trims the <see cref="Stack{T}"/> to the specified maximum size.
        /// </summary>
        public static void Trim<T>(this Stack<T> stack, int maximumCount)
        {
            // Zero or a negative maximum empties the stack.
            if (maximumCount <= 0)
            {
                stack.Clear();
            }
            else if (stack.Count > maximumCount)
            {
                // Popping into a second stack reverses the order and pushing back restores it, so
                // the newest maximumCount items keep their places and the oldest are dropped; e.g.
                // maximum 2 on [top 3, 2, 1] leaves [top 3, 2].
                var temporary = new Stack<T>();

                while (stack.Count > 0 && temporary.Count < maximumCount)
                {
                    temporary.Push(stack.Pop());
                }

                stack.Clear();

                while (temporary.Count > 0)
                {
                    stack.Push(temporary.Pop());
                }
            }

            return;
        }

        /// <summary>
        ///   TryAdd extends <see cref = "IDictionary{TKey,TValue}"/> by offering safe method of adding a
        ///   key/value-pair to dictionary. No exceptions are thrown in case the dictionary contains invalid
        ///   key.
        /// </summary>
        /// <typeparam name="TKey">The type of the keys in the dictionary</typeparam>
        /// <typeparam name="TValue">The type of the values in the dictionary</typeparam>
        /// <param name="dictionary">Dictionary</param>
        /// <param name="key">Key to be added</param>
        /// <param name="value">Value to be added</param>
        /// <returns>
        /// true if key/value-pair was added to dictionary successfully; false if key is already in the dictionary.
        /// </returns>
        public static bool TryAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (dictionary.ContainsKey(key))
            {
                return false;
            }
            
            dictionary.Add(key, value);
            return true;
        }

        /// <summary>
        ///   TryRemove extends <see cref = "IDictionary{TKey,TValue}"/> by offering safe method of removing a
        ///   key/value-pair from dictionary. No exceptions are thrown in case the dictionary contains invalid
        ///   key.
        /// </summary>
        /// <typeparam name="TKey">The type of the keys in the dictionary</typeparam>
        /// <typeparam name="TValue">The type of the values in the dictionary</typeparam>
        /// <param name="dictionary">Dictionary</param>
        /// <param name="key">Key to be removed</param>
        /// <param name="removedValue">Removed value</param>
        /// <returns>true if value was removed successfully; false if key was invalid in the dictionary.</returns>
        public static bool TryRemove<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, out TValue removedValue)
        {
            // Remove only runs if the key exists, so a missing key leaves removedValue as default
            // and returns false.
            return dictionary.TryGetValue(key, out removedValue) && dictionary.Remove(key);
        }

        /// <summary>
        /// Returns the value associated with the specified key. If the key is null or not present in the collection
        /// then a value is created using the specified valuefactory method; the collection is not modified.
        /// </summary>
        /// <typeparam name="TKey">The key type.</typeparam>
        /// <typeparam name="TValue">The value type.</typeparam>
        /// <param name="dictionary">The dictionary to seek the value from.</param>
        /// <param name="key">The key whose value to get or create.</param>
        /// <param name="valueFactory">The method used to create the value for the key.</param>
        public static TValue GetValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, System.Func<TKey, TValue> valueFactory)
        {
            if (dictionary == null) throw new System.ArgumentNullException("dictionary");
            if (valueFactory == null) throw new System.ArgumentNullException("valueFactory");

            TValue value;
            // A null key skips the lookup, which would otherwise throw on most dictionaries, and
            // goes to the factory.
            if (key != null && dictionary.TryGetValue(key, out value))
            {
                return value;
            }
            // The created value is not stored, unlike GetOrAdd.
            return valueFactory(key);
        }

        /// <summary>
        /// Returns the existing or a new constructed value for the specified key.
        /// </summary>
        /// <typeparam name="TKey">The type of key to seek a value for.</typeparam>
        /// <typeparam name="TValue">The type of value to match with a key.</typeparam>
        /// <param name="instance">The collection to seek a value from and add new values to.</param>
        /// <param name="key">The key to seek a value for.</param>
        /// <returns>The value for the specified key.</returns>
        public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> instance, TKey key) where TValue : new()
        {
            TValue value;

            if (!instance.TryGetValue(key, out value))
            {
                // The new value is added before return, so later calls for the key get the same
                // instance.
                instance.Add(key, value = new TValue());
            }

            return value;
        }

        /// <summary>
        /// Returns the existing or constructs a new value for the specified key.
        /// </summary>
        /// <typeparam name="TKey">The type of key to seek a value for.</typeparam>
        /// <typeparam name="TValue">The type of value to match with a key.</typeparam>
        /// <param name="instance">The collection to seek a value from.</param>
        /// <param name="key">The key to seek a value for.</param>
        /// <param name="valueFactory">A delegate to create a new value for the key.</param>
        /// <returns>The value for the specified key.</returns>
        public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> instance, TKey key,
                                                    System.Func<TKey, TValue> valueFactory)
        {
            TValue value;

            if (!instance.TryGetValue(key, out value))
            {
                // The factory runs only when the key is missing; an exception from it leaves the
                // dictionary unchanged.
                instance.Add(key, value = valueFactory(key));
            }

            return value;
        }

        /// <summary>
        /// Returns the value associated with the specified key of the dictionary or the type's default value
        /// if the key is null or not present.
        /// </summary>
        /// <typeparam name="TKey">The key type.</typeparam>
        /// <typeparam name="TValue">The value type.</typeparam>
        /// <param name="instance">The dictionary to seek the associated value from.</param>
        /// <param name="key">The key to seek the value for.</param>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> instance, TKey key)
        {
            TValue value;
           // A null key returns default instead of letting TryGetValue throw.
           return key != null && instance.TryGetValue(key, out value) ? value : default(TValue);
        }

        /// <summary>
        /// Returns the value associated with the specified key of the dictionary or default value
        /// if the key is not present.
        /// </summary>
        /// <typeparam name="TKey">The key type.</typeparam>
        /// <typeparam name="TValue">The value type.</typeparam>
        /// <param name="instance">A dictionary to seek the value from.</param>
        /// <param name="key">The key to seek the value for.</param>
        /// <param name="defaultValue">The default value to use if the key is not present.</param>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> instance, TKey key, TValue defaultValue)
        {
            TValue value;
            return key != null && instance.TryGetValue(key, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Adds a collection of items to the end of the target collection.
        /// </summary>
        /// <param name="target">The collection to which the items are added to the end of.</param>
        /// <param name="source">The source collection of items added to the end of the target collection.</param>
        public static void AddRange(this IList target, IEnumerable<object> source)
        {
            // The List<object> fast path applies only when the runtime type is exactly that list;
            // other IList targets add one by one.
            var list = target as List<object>;
            if (list != null)
                list.AddRange(source);
            else
            {
                foreach (var item in source)
                {
                    target.Add(item);
                }
            }
        }
        #endregion

        #region Method extensions

        /// <summary>
        /// Creates a <see cref="ISet{TTarget}"/> from an <see cref="IEnumerable{TTarget}" />.
        /// </summary>
        /// <typeparam name="TTarget">The type of the values in the source sequence.</typeparam>
        ///  <param name="source">The source sequence to create a hash set from.</param>
        public static ISet<TTarget> ToHashSet<TTarget>(this IEnumerable<TTarget> source)
        {
            return new HashSet<TTarget>(source);
        }

        /// <summary>
        /// Creates a hash set from a sequence by using the specified equality comparer to compare values.
        /// </summary>
        /// <typeparam name="TSource">The type of the values in the source sequence.</typeparam>
        /// <param name="source">The source sequence to create a hash set from.</param>
        /// <param name="comparer">The comparer to compare values.</param>
        public static HashSet<TSource> ToHashSet<TSource>(this IEnumerable<TSource> source, IEqualityComparer<TSource> comparer)
        {
            return new HashSet<TSource>(source, comparer);
        }
        #endregion
    }
}
