using System;
using System.Collections.Generic;

namespace Tekla
{
    /// <summary>
    /// A generic pool of objects that can be acquired and released rapidly with minimal memory allocation.
    /// </summary>
    /// <typeparam name="T">The type of object to pool.</typeparam>
    public class ObjectPool<T>
    {
        /// <summary>
        /// A method that creates (allocates) a new item when the pool is empty and an item is requested.
        /// </summary>
        private readonly Func<T> factoryMethod;

        /// <summary>
        /// The items in the pool.
        /// </summary>
        private readonly Queue<T> pool = new Queue<T>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectPool{T}" /> class.
        /// </summary>
        /// <exception cref="ArgumentNullException">factoryMethod is null.</exception>
        public ObjectPool(Func<T> factoryMethod)
        {
            // The factory is required up front because Remove calls it whenever the queue is
            // empty.
            if (factoryMethod == null) throw new ArgumentNullException("factoryMethod");

            this.factoryMethod = factoryMethod;
        }

        /// <summary>
        /// Gets or sets the maximum number of items allowed to wait in this pool object. Zero means unlimited pool size.
        /// </summary>
        /// <remarks>
        /// Making the size of the pool smaller will not have any effect on the already pooled objects, but new items
        /// are prevented from entering the pool if the pool size would grow because of them.
        /// </remarks>
        public int MaximumCapasity
        {
            get; set;
        }

        /// <summary>
        /// Returns an requested item to the pool.
        /// </summary>
        /// <remarks>
        /// If the pool is already full, the value will be dropped and consequently memory will be deallocated
        /// at the next garbage collection cycle.
        /// </remarks>
        public void Add(T item)
        {
            // Zero or a negative capacity, the default being zero, means unlimited; when full the
            // item is dropped, not queued.
            if (MaximumCapasity == 0 || pool.Count < MaximumCapasity)
            {
                pool.Enqueue(item);
            }
        }

        /// <summary>
        /// Gets an existing item from the pool or creates a new one if none is available.
        /// </summary>
        public T Remove()
        {
            // Items come back in the order they were returned; the pool does not reset their
            // state.
            return pool.Count > 0 ? pool.Dequeue() : factoryMethod();
        }
    }
}
