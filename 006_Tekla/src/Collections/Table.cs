/*
 * Keeps values in a dictionary keyed by a caller-supplied selector applied to each value, so the
 * set can be enumerated as a plain collection and also looked up by key. Adding, removing and
 * indexing by value all go through KeyOf, so a value's key is computed afresh on every call.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Tekla.Collections
{
  /// <summary>
  /// An <see cref="ICollection{TValue}"/> that additionally has dictionary-like capabilities to access elements
  /// by a key represented by some property of the TValue type.
  /// </summary>
  public class Table<TKey, TValue> : ITable<TKey, TValue>
  {
    /// <summary>
    /// Derives each value's key. It is called on every add and every remove by value, so it must
    /// give the same key for a value each time.
    /// </summary>
    private readonly Func<TValue, TKey> keySelector;
    private readonly Dictionary<TKey, TValue> dictionary = new Dictionary<TKey, TValue>();

    public Table(Func<TValue, TKey> keySelector)
    {
      if (keySelector == null)
        throw new ArgumentNullException("keySelector");
      this.keySelector = keySelector;
    }

    public Table(Func<TValue, TKey> keySelector, TValue[] values)
      : this(keySelector)
    {
      if (values == null)
        throw new ArgumentNullException("values");
      Add(values);
    }

    public virtual void Clear()
    {
      dictionary.Clear();
    }

    public virtual void Add(TValue value)
    {
      dictionary.Add(KeyOf(value), value);
    }

    public virtual void Add(TValue[] values)
    {
      // Dictionary.Add throws on a duplicate key. A batch with a repeated key therefore stops at
      // that point, and the values before it stay in the table.
      foreach (var value in values)
        dictionary.Add(KeyOf(value), value);
    }

    public virtual bool Remove(TValue value)
    {
      // Removal is by the key the selector yields now, not by value equality.
      return dictionary.Remove(KeyOf(value));
    }

    public virtual void Remove(TValue[] values)
    {
      // Values whose key is absent are skipped without error.
      foreach (var value in values)
        dictionary.Remove(KeyOf(value));
    }

    public virtual bool Contains(TValue value)
    {
      // Unlike ContainsKey, this scans the stored values using the default equality of TValue.
      return dictionary.ContainsValue(value);
    }

    public virtual bool ContainsKey(TKey key)
    {
      return dictionary.ContainsKey(key);
    }

    public virtual bool TryGetValue(TKey key, out TValue value)
    {
      return dictionary.TryGetValue(key, out value);
    }

    public virtual void CopyTo(TValue[] array, int arrayIndex)
    {
      dictionary.Values.CopyTo(array, arrayIndex);
    }

    public virtual TValue GetValueOrDefault(TKey key)
    {
      return dictionary.GetValueOrDefault(key);
    }

    public virtual TValue GetValueOrDefault(TKey key, TValue defaultValue)
    {
      return dictionary.GetValueOrDefault(key, defaultValue);
    }

    public virtual TValue GetOrAdd(TKey key, Func<TKey, TValue> valueFactory)
    {
      return dictionary.GetOrAdd(key, valueFactory);
    }

    public virtual IEnumerator<TValue> GetEnumerator()
    {
      return dictionary.Values.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    protected TKey KeyOf(TValue value)
    {
      return keySelector(value);
    }

    public virtual TValue this[TKey key]
    {
      // Throws KeyNotFoundException when the key is absent. Use TryGetValue or GetValueOrDefault
      // to avoid that.
      get { return dictionary[key]; }
    }

    public virtual int Count
    {
      get { return dictionary.Count; }
    }

    public virtual IEnumerable<TKey> Keys
    {
      get { return dictionary.Keys; }
    }

    bool ICollection<TValue>.IsReadOnly
    {
      get { return false; }
    }
  }
}
