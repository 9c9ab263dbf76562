using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace Tekla.WPF
{
  [DebuggerDisplay("Count = {Count}")]
  public class ObservableSetProxy<T> : IObservableSet<T>
  {
    public bool Add(T element)
    {
      // False both when the element was already present and when no target is set.
      return target != null && target.Add(element);
    }

    /// <summary>
    /// The ICollection form drops the target's result, so callers cannot tell whether anything was
    /// added.
    /// </summary>
    void ICollection<T>.Add(T element)
    {
      if (target != null)
      {
        target.Add(element);
      }
    }

    public bool Remove(T element)
    {
      return target != null && target.Remove(element);
    }

    public void Clear()
    {
      if (target != null)
      {
        target.Clear();
      }
    }

    public bool Contains(T element)
    {
      return target != null && target.Contains(element);
    }

    public void CopyTo(T[] array, int arrayIndex)
    {
      if (target != null)
      {
        target.CopyTo(array, arrayIndex);
      }
    }

    public IEnumerator<T> GetEnumerator()
    {
      // An empty enumerator rather than null, so foreach over the proxy works with no target.
      return target != null ? target.GetEnumerator() : Enumerable.Empty<T>().GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    public void ExceptWith(IEnumerable<T> other)
    {
      if (target != null)
      {
        target.ExceptWith(other);
      }      
    }

    public void IntersectWith(IEnumerable<T> other)
    {
      if (target != null)
      {
        target.IntersectWith(other);
      }
    }

    public void IntersectUnionWith(IEnumerable<T> other)
    {
      if (target != null)
      {
        target.IntersectUnionWith(other);
      }
    }

    public bool IsProperSubsetOf(IEnumerable<T> other)
    {
      // With no target this and the other comparison queries report false for any argument, even
      // an empty one.
      return target != null && target.IsProperSubsetOf(other);
    }

    public bool IsProperSupersetOf(IEnumerable<T> other)
    {
      return target != null && target.IsProperSupersetOf(other);
    }

    public bool IsSubsetOf(IEnumerable<T> other)
    {
      return target != null && target.IsSubsetOf(other);
    }

    public bool IsSupersetOf(IEnumerable<T> other)
    {
      return target != null && target.IsSupersetOf(other);
    }

    public bool Overlaps(IEnumerable<T> other)
    {
      return target != null && target.Overlaps(other);
    }

    public bool SetEquals(IEnumerable<T> other)
    {
      return target != null && target.SetEquals(other);
    }

    public void SymmetricExceptWith(IEnumerable<T> other)
    {
      if (target != null)
      {
        target.SymmetricExceptWith(other);
      }
    }

    public void UnionWith(IEnumerable<T> other)
    {
      if (target != null)
      {
        target.UnionWith(other);
      }      
    }

    private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Passing this as sender means listeners see the proxy, not the underlying set.
      PropertyChanged.Raise(this, e);
    }

    private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      CollectionChanged.Raise(this, e);
    }

    public int Count
    {
      get
      {
        return target != null ? target.Count : 0;
      }
    }

    bool ICollection<T>.IsReadOnly
    {
      get
      {
        // With no target the proxy reports itself writable, so adds are accepted and silently
        // dropped.
        return target != null ? target.IsReadOnly : false;
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public event NotifyCollectionChangedEventHandler CollectionChanged;

    public IObservableSet<T> Target
    {
      get
      {
        return target;
      }
      set
      {
        // Assigning the same instance again does nothing and raises no events.
        if (value != target)
        {
          if (target != null)
          {
            // Detaching from the old set stops it from raising events through the proxy after the
            // swap.
            target.PropertyChanged -= OnPropertyChanged;
            target.CollectionChanged -= OnCollectionChanged;
          }

          target = value;
          
          if (target != null)
          {
            target.CollectionChanged += OnCollectionChanged;
            target.PropertyChanged += OnPropertyChanged;
          }
          
          // A reset rather than per-item events, since old and new contents may differ entirely;
          // also raised when Target becomes null.
          CollectionChanged.RaiseReset(this);
          PropertyChanged.Raise(this, "Count");
        }
      }
    }

    private IObservableSet<T> target;
  } 
}
