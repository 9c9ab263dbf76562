using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Windows;

namespace Tekla.WPF
{
	/// <summary>
	/// Provides an unordered collection of unique items with notifications for adding, removing, and 
	/// when item refreshed.
	/// </summary>
	/// <typeparam name="TItem">The type of element in the set.</typeparam>
	[DebuggerDisplay("Count = {Count}")]
	public class ObservableSet<TItem> : IObservableSet<TItem>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ObservableSet{TItem}"/> class.
		/// </summary>
		public ObservableSet()
		{
			// The set uses the default equality comparer for TItem, so uniqueness follows Equals
			// and GetHashCode.
			_set = new HashSet<TItem>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ObservableSet{TItem}"/> class.
		/// </summary>
		public ObservableSet(IEnumerable<TItem> sourceCollection)
		{
			// Duplicates in sourceCollection collapse to one entry, and no events are raised
			// during construction.
			_set = new HashSet<TItem>(sourceCollection);
		}

		/// <summary>
		/// Add a range of items to the set, and raises single event with NotifyCollectionChangedAction.Add .
		/// </summary>
		/// <param name="items">Range of items to add.</param>
		/// <remarks>
		/// Keeping uniqueness of set makes event action ambiguous. <see cref="NotifyCollectionChangedAction.Reset"/> 
		/// doesn't work for several listeners e.g. ListBox. Partial reset (range) is not supported by WPF so event contains 
		/// list of the items that were new to the set, with no index. Listener should parse list and pick out range.
		/// </remarks>
		public void AddRange(IEnumerable<TItem> items)
		{
			// items is enumerated once; nothing is raised when every item was already present.
			var added = items.Where(item => _set.Add(item)).ToList();
			if (added.Count > 0)
			{
				CollectionChanged.Raise(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, added));
				PropertyChanged.Raise(this, "Count");
			}
		}

		/// <summary>
		/// Adds the specified item to the set, and raises event collection changed event if item's hash code is new in the 
		/// set.
		/// </summary>
		/// <param name="item">The object to add to the set.</param>
		/// <returns>True if the element is added to the set, or false if the element is already present in the set.</returns>
		public bool Add(TItem element)
		{
			// HashSet.Add returns false for a duplicate, and then neither event is raised.
			if (_set.Add(element))
			{
				CollectionChanged.Raise(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, element));
				PropertyChanged.Raise(this, "Count");

				return true;
			}

			return false;
		}

		/// <summary>Adds an item to the <see cref="T:System.Collections.Generic.ICollection`1"></see>.</summary>
		/// <param name="item">The object to add to the <see cref="T:System.Collections.Generic.ICollection`1"></see>.</param>
		/// <exception cref="T:System.NotSupportedException">The <see cref="T:System.Collections.Generic.ICollection`1"></see> is read-only.</exception>
		void ICollection<TItem>.Add(TItem element)
		{
			Add(element);
		}

		/// <summary>
		/// Removes the specified element from a set.
		/// </summary>
		/// <param name="element">The element to remove.</param>
		/// <returns>True if the element is found and successfully removed, and raises event collection changed event, or false if 
		/// element isn't found in set.</returns>
		public bool Remove(TItem element)
		{
			// Nothing is raised when the element is absent. The events follow the removal, so
			// handlers see the new Count.
			if (_set.Remove(element))
			{
				CollectionChanged.Raise(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, element));
				PropertyChanged.Raise(this, "Count");
				
				return true;
			}

			return false;
		}

		/// <summary>
		/// Removes all elements from the set and raises event collection changed event for .
		/// </summary>
		public void Clear()
		{
			// An already empty set raises no Reset, so repeated Clear calls stay silent.
			if (_set.Count > 0)
			{
				_set.Clear();
				// Reset is used because the removed items are gone once Clear has run.
				CollectionChanged.RaiseReset(this);
				PropertyChanged.Raise(this, "Count");
			}
		}

		/// <summary>Determines whether the <see cref="T:System.Collections.Generic.ICollection`1"></see> contains a specific value.</summary>
		/// <returns>true if item is found in the <see cref="T:System.Collections.Generic.ICollection`1"></see>; otherwise, false.</returns>
		/// <param name="item">The object to locate in the <see cref="T:System.Collections.Generic.ICollection`1"></see>.</param>
		public bool Contains(TItem element)
		{
			return _set.Contains(element);
		}

		/// <summary>Copies the elements of the <see cref="T:System.Collections.Generic.ICollection`1"></see> to an <see cref="T:System.Array"></see>, starting at a particular <see cref="T:System.Array"></see> index.</summary>
		/// <param name="array">The one-dimensional <see cref="T:System.Array"></see> that is the destination of the elements copied from <see cref="T:System.Collections.Generic.ICollection`1"></see>. The <see cref="T:System.Array"></see> must have zero-based indexing.</param>
		/// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
		/// <exception cref="T:System.ArgumentException">array is multidimensional.  -or- arrayIndex is equal to or greater than the length of array.  -or- The number of elements in the source <see cref="T:System.Collections.Generic.ICollection`1"></see> is greater than the available space from arrayIndex to the end of the destination array.  -or- Type TItem cannot be cast automatically to the type of the destination array.</exception>
		/// <exception cref="T:System.ArgumentNullException">array is null.</exception>
		/// <exception cref="T:System.ArgumentOutOfRangeException">arrayIndex is less than 0.</exception>
		public void CopyTo(TItem[] array, int arrayIndex)
		{
			_set.CopyTo(array, arrayIndex);
		}

		public IEnumerator<TItem> GetEnumerator()
		{
			return _set.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void ExceptWith(IEnumerable<TItem> other)
		{
			Modify(() => 
			{
				_set.ExceptWith(other);
			});
		}

		public void IntersectWith(IEnumerable<TItem> other)
		{
			Modify(() =>
			{
				_set.IntersectWith(other);
			});
		}

		/// <summary>
		/// Leaves the set equal to the distinct elements of other: the intersect drops what other
		/// lacks, and the union adds what the set lacks. For example, {a, b} with {b, c} gives {b}
		/// after the intersect, then {b, c}. other is enumerated twice.
		/// </summary>
		public void IntersectUnionWith(IEnumerable<TItem> other)
		{
			var originalCount = _set.Count;
			
			_set.IntersectWith(other);
			var changed = originalCount != _set.Count;

			_set.UnionWith(other);
			// Change is detected by Count at each step. A single Reset and Count notification
			// follow if either step altered it.
			changed = changed || (originalCount != _set.Count);

			if (changed)
			{
				CollectionChanged.RaiseReset(this);
				PropertyChanged.Raise(this, "Count");
			}
		}

		public bool IsProperSubsetOf(IEnumerable<TItem> other)
		{
			return _set.IsProperSubsetOf(other);
		}

		public bool IsProperSupersetOf(IEnumerable<TItem> other)
		{
			return _set.IsProperSupersetOf(other);
		}

		public bool IsSubsetOf(IEnumerable<TItem> other)
		{
			return _set.IsSubsetOf(other);
		}

		public bool IsSupersetOf(IEnumerable<TItem> other)
		{
			return _set.IsSupersetOf(other);
		}

		public bool Overlaps(IEnumerable<TItem> other)
		{
			return _set.Overlaps(other);
		}

		public bool SetEquals(IEnumerable<TItem> other)
		{
			return _set.SetEquals(other);
		}

		public void SymmetricExceptWith(IEnumerable<TItem> other)
		{
			Modify(() => 
			{
				_set.SymmetricExceptWith(other);
			});
		}

		public void UnionWith(IEnumerable<TItem> other)
		{
			Modify(() =>
			{
				_set.UnionWith(other);
			});
		}

		/// <summary>
		/// Shared by the bulk set operations. The change is judged by the contents, as a symmetric
		/// except can swap items and keep Count, and one Reset plus one Count notification replace
		/// per-item events.
		/// </summary>
		private void Modify(Action action)
		{
			var original = new HashSet<TItem>(_set);
			
			action();
			if (!_set.SetEquals(original))
			{
				CollectionChanged.RaiseReset(this);
				PropertyChanged.Raise(this, "Count");
			}
		}

		public int Count
		{
			get { return _set.Count; }
		}

		/// <summary>Gets a value indicating whether the <see cref="T:System.Collections.Generic.ICollection`1"></see> is read-only.</summary>
		/// <returns>true if the <see cref="T:System.Collections.Generic.ICollection`1"></see> is read-only; otherwise, false.</returns>
		bool ICollection<TItem>.IsReadOnly
		{
			get { return false; }
		}

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		#endregion PropertyChanged Members

		#region CollectionChanged Members

		/// <summary>
		/// Occurs when an item is added, removed, changed, moved, or the entire list is refreshed.
		/// </summary>
		public event NotifyCollectionChangedEventHandler CollectionChanged;

		#endregion CollectionChanged Members

		private HashSet<TItem> _set;
	}
}
