using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Tekla.WPF
{
	/// <summary>
	/// A set that reports its changes.
	/// </summary>
	public interface IObservableSet<T> : ISet<T>, INotifyCollectionChanged, INotifyPropertyChanged
	{
		/// <summary>
		/// Makes the set equal to the distinct elements of other.
		/// </summary>
		void IntersectUnionWith(IEnumerable<T> other);
	}
}
