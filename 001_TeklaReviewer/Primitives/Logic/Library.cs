using System.Collections;
using System.Collections.Generic;

namespace Tekla.Reviewer.Primitives.Logic
{
    /// <summary>
    /// A library of primitives of one kind, held in memory; subclasses load and save it.
    /// </summary>
    public abstract class Library<T> : IEnumerable<T> where T : Primitive
    {
        private readonly List<T> _items = new List<T>();

        protected IList<T> Items
        {
            get { return _items; }
        }

        public void Add(T item)
        {
            _items.Add(item);
        }

        /// <summary>
        /// Replaces the items in memory with the stored ones.
        /// </summary>
        public abstract void Load();

        /// <summary>
        /// Stores the given item, or every item when it is null.
        /// </summary>
        public abstract void Save(T item);

        public IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
