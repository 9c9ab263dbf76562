/*
 * Extends the keyed table so that each change raises events once the base operation returns: a
 * property change for Count, then CollectionModified listing the added or removed values.
 * Subscribers such as AsObservableCollection rely on these lists to mirror the table.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Tekla.Collections;

namespace Tekla.ObservableCollections
{
  /// <summary>
  /// An <see cref="ICollection{TValue}"/> with efficient dictionary-like access.
  /// </summary>
  public class ObservableTable<TKey, TValue> : Table<TKey, TValue>, IObservableEnumerable<TValue>, INotifyPropertyChanged
  {
    public ObservableTable(Func<TValue, TKey> keySelector)
      : base(keySelector)
    {
    }

    public ObservableTable(
      Func<TValue, TKey> keySelector, 
      TValue[] values)
      : base(keySelector, values)
    {
    }

    public override void Clear()
    {
      // The values are captured before clearing so the event can report them as removed. Clearing
      // an empty table raises nothing.
      var targets = this.ToArray();
      base.Clear();
      if (targets.Length > 0)
      {
        RaisePropertyChanged("Count");
        RaiseCollectionModified(null, targets);
      }
    }

    public override void Add(TValue value)
    {
      base.Add(value);
      RaisePropertyChanged("Count");
      RaiseCollectionModified(new[]{value}, null);
    }

    public override void Add(TValue[] values)
    {
      // If base Add throws on a duplicate key, no event is raised, even though the earlier values
      // in the array were added.
      base.Add(values);
      RaisePropertyChanged("Count");
      RaiseCollectionModified(values, null);
    }

    public override bool Remove(TValue value)
    {
      // Events fire only when a value was actually removed.
      if (base.Remove(value))
      {
        RaisePropertyChanged("Count");
        RaiseCollectionModified(null, new[]{value});
        return true;
      }
      return false;
    }

    public override void Remove(TValue[] values)
    {
      base.Remove(values);
      RaisePropertyChanged("Count");
      RaiseCollectionModified(null, values);
    }

    protected void RaisePropertyChanged(string propertyName)
    {
      PropertyChanged.Raise(this, propertyName);
    }

    protected void RaiseCollectionModified(TValue[] added, TValue[] removed)
    {
      CollectionModified.Raise(this, new CollectionModifiedEventArgs<TValue>(added, removed));
    }

    public event PropertyChangedEventHandler PropertyChanged;
    public event EventHandler<CollectionModifiedEventArgs<TValue>> CollectionModified;
  }
}
