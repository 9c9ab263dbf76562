/*
 * Carries the values added to and removed by one collection change, each as a read-only list.
 * FromDifference derives both lists by comparing two snapshots.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Tekla.ObservableCollections
{
  /// <summary>
  /// Represents a collection modification.
  /// </summary>
  public class CollectionModifiedEventArgs<TElement> : System.EventArgs
  {
    /// <summary>
    /// A null array maps to this shared empty list, so handlers can iterate Added and Removed
    /// without null checks.
    /// </summary>
    private static readonly ReadOnlyCollection<TElement> empty = new ReadOnlyCollection<TElement>(new TElement[0]);

    public CollectionModifiedEventArgs(TElement[] added, TElement[] removed)
    {
      Added = added == null ? empty : new ReadOnlyCollection<TElement>(added);
      Removed = removed == null ? empty : new ReadOnlyCollection<TElement>(removed);
    }

    /// <summary>
    /// Except uses default equality and drops duplicates. For example, old {1,2} and new {2,3} give
    /// added {3} and removed {1}.
    /// </summary>
    public static CollectionModifiedEventArgs<TElement> FromDifference(IEnumerable<TElement> oldVersion, IEnumerable<TElement> newVersion)
    {
      return new CollectionModifiedEventArgs<TElement>(
        added: newVersion.Except(oldVersion).ToArray(),
        removed: oldVersion.Except(newVersion).ToArray());
    }

    public ReadOnlyCollection<TElement> Added { get; private set; }
    public ReadOnlyCollection<TElement> Removed { get; private set; }
  }
}
