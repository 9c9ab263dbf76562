using System;
using System.Collections.Generic;

namespace Tekla.ObservableCollections
{
  /// <summary>
  /// Tells of elements added to and removed from a collection.
  /// </summary>
  public interface INotifyCollectionModified<TElement>
  {
    event EventHandler<CollectionModifiedEventArgs<TElement>> CollectionModified;
  }

  /// <summary>
  /// A sequence that tells of its own modifications.
  /// </summary>
  public interface IObservableEnumerable<TElement> : IEnumerable<TElement>, INotifyCollectionModified<TElement>
  {
  }
}
