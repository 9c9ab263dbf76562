/*
 * Builds an observable copy of the source and keeps it in step by replaying each reported change,
 * removals before additions. The copy is exposed only through a read-only wrapper.
 */
using System.Collections.ObjectModel;

namespace Tekla.ObservableCollections
{
  public static class AsObservableCollectionExtension
  {
    public static ReadOnlyObservableCollection<TElement> AsObservableCollection<TElement>(this IObservableEnumerable<TElement> source)
    {
      var collection = new ObservableCollection<TElement>(source);
      source.CollectionModified += (s, e) =>
      {
        foreach (var item in e.Removed)
          collection.Remove(item);
        foreach (var item in e.Added)
          collection.Add(item);
      };
      return collection.AsReadOnly();
    }
  }
}
