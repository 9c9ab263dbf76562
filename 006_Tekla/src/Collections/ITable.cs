using System.Collections.Generic;

namespace Tekla.Collections
{
  /// <summary>
  /// An <see cref="ICollection{TValue}"/> whose elements can also be reached by a key taken from the element.
  /// </summary>
  public interface ITable<TKey, TValue> : ICollection<TValue>
  {
    TValue this[TKey key] { get; }
    IEnumerable<TKey> Keys { get; }
    bool ContainsKey(TKey key);
    bool TryGetValue(TKey key, out TValue value);
  }
}
