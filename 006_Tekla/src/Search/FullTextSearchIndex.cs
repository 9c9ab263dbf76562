using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Tekla.Search
{
    /// <summary>
    /// An index for full text search functionality.
    /// </summary>
    /// <typeparam name="T">The type of searchable item.</typeparam>
    public class FullTextSearchIndex<T>: ICollection<T>, IFullTextSearch<T>
    {
        /// <summary>
        /// A method that gets words out of a specified searchable entry.
        /// </summary>
        private readonly Func<T, IEnumerable<string>> getWords;

        /// <summary>
        /// A collection of unique specified searchable entries.
        /// </summary>
        private readonly HashSet<T> items = new HashSet<T>();

        /// <summary>
        /// A mapping from words to collections of specified searchable entries.
        /// </summary>
        private readonly Dictionary<string, HashSet<T>> wordToItems = new Dictionary<string, HashSet<T>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="FullTextSearchIndex{T}" /> class.
        /// </summary>
        public FullTextSearchIndex(Func<T, IEnumerable<string>> getWords)
        {
            if (getWords == null) throw new ArgumentNullException("getWords");

            this.getWords = getWords;

            return;
        }

        /// <summary>
        /// Removes all entries from the index.
        /// </summary>
        public void Clear()
        {
            this.items.Clear();
            this.wordToItems.Clear();

            return;
        }

        /// <summary>
        /// Gets the number of unique entries in the index.
        /// </summary>
        public int Count
        {
            get { return this.items.Count; }
        }

        /// <summary>
        /// Gets the words in the index.
        /// </summary>
        public IEnumerable<string> Words
        {
            get { return this.wordToItems.Keys; }
        }

        /// <summary>
        /// Add an item into the index.
        /// </summary>
        public void Add(T item)
        {
            if (this.items.Add(item))
            {
                // Words are indexed only when the item is new, so adding a duplicate neither
                // re-indexes it nor notices changed words.
                foreach (string word in this.getWords(item).Select(Normalize))
                {
                    // Keys are stored normalized; every lookup must normalize its argument the
                    // same way or it will miss.
                    this.wordToItems.GetOrAdd(word)
                        .Add(item);
                }
            }

            return;
        }

        /// <summary>
        /// Removes an entry from the index.
        /// </summary>
        public bool Remove(T item)
        {
            if (this.items.Remove(item))
            {
                // Removal scans every word bucket because the words of the item are not
                // recomputed; emptied buckets stay as keys and still show in Words.
                foreach (HashSet<T> itemsOfWord in this.wordToItems.Values)
                {
                    itemsOfWord.Remove(item);
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Determines whether an specific entry is in the index.
        /// </summary>
        public bool Contains(T item)
        {
            return this.items.Contains(item);
        }

        /// <summary>
        /// Returns a collection of entries that contain the specified word exactly.
        /// </summary>
        public IEnumerable<T> WhereWordEquals(string word)
        {
            // A word never indexed yields an empty sequence rather than null.
            var result =
                wordToItems.GetValueOrDefault(Normalize(word));
            if (result != null)
            {
                foreach (var item in result)
                {
                    yield return item;
                }
            }

            yield break;
        }

        /// <summary>
        /// Returns a collection of entries that contain a word beginning with the specified word fragment.
        /// </summary>
        public IEnumerable<T> WhereWordBeginsWith(string wordFragment)
        {
            // An empty fragment matches every key, so all items with at least one word are
            // returned.
            var word = Normalize(wordFragment);
            var result = new HashSet<T>();
            
            // Each fragment query is a linear scan over all indexed words; the HashSet removes
            // items matched by several words.
            foreach (var pair in wordToItems)
            {
                if (pair.Key.StartsWith(word))
                {
                    result.UnionWith(pair.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a collection of entries that contain a word ending with the specified word fragment.
        /// </summary>
        public IEnumerable<T> WhereWordEndsWith(string wordFragment)
        {
            var word = Normalize(wordFragment);
            var result = new HashSet<T>();

            foreach (var pair in wordToItems)
            {
                if (pair.Key.EndsWith(word))
                {
                    result.UnionWith(pair.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a collection of entries that contain a word containing the specified word fragment.
        /// </summary>
        public IEnumerable<T> WhereWordContains(string wordFragment)
        {
            var word = Normalize(wordFragment);
            var result = new HashSet<T>();

            foreach (var pair in wordToItems)
            {
                if (pair.Key.Contains(word))
                {
                    result.UnionWith(pair.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Normalizes a word for full text search purposes.
        /// </summary>
        private static string Normalize(string word)
        {
            // Invariant lowercasing keeps matching independent of the current culture; a null word
            // throws here.
            return word.ToLowerInvariant();
        }

        /// <summary>
        /// Gets a value indicating whether gets whether the collection is read-only.
        /// </summary>
        bool ICollection<T>.IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Copies the elements of the collection to the specified array.
        /// </summary>
        void ICollection<T>.CopyTo(T[] array, int arrayIndex)
        {
            // Copies in HashSet order, which is not insertion order.
            this.items.CopyTo(array, arrayIndex);

            return;
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
