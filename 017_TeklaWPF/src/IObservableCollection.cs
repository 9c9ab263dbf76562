using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Tekla.WPF
{
	/// <summary>
	/// A collection that reports its changes.
	/// </summary>
	public interface IObservableCollection<T> : ICollection<T>, INotifyCollectionChanged, INotifyPropertyChanged
	{
	}
}
