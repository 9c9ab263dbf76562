/*
 * Adds snapshot-based undo and redo to a dictionary. Save pushes a copy of all entries onto the
 * past stack and discards the redo stack. Undo and Redo swap the current contents with the top
 * snapshot of the opposite stack. Edits themselves record nothing, so callers must call Save
 * before each change they want to be able to undo.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tekla.Undo
{
  /// <summary>
  /// A <see cref="Dictionary{TKey, TValue}"/> with undo/redo support.
  /// </summary>
  public class UndoableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IUndo
  {
    private readonly Stack<KeyValuePair<TKey, TValue>[]> past = new Stack<KeyValuePair<TKey, TValue>[]>();
    private readonly Stack<KeyValuePair<TKey, TValue>[]> future = new Stack<KeyValuePair<TKey, TValue>[]>();

    public UndoableDictionary()
    {
    }

    public UndoableDictionary(IEqualityComparer<TKey> comparer)
      : base(comparer)
    {
    }

    public UndoableDictionary(IDictionary<TKey, TValue> dictionary)
      : base(dictionary)
    {
    }

    public UndoableDictionary(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer)
      : base(dictionary, comparer)
    {
    }

    public void Undo()
    {
      if (CanUndo)
      {
        // The current contents go onto the redo stack first, so a following Redo restores them.
        future.Push(this.ToArray());
        Clear();
        foreach (var entry in past.Pop())
          base.Add(entry.Key, entry.Value);
      }
      else
      {
        // Calling with an empty history throws, so check CanUndo first.
        throw new InvalidOperationException();
      }
    }

    public void Redo()
    {
      if (CanRedo)
      {
        past.Push(this.ToArray());
        Clear();
        foreach (var entry in future.Pop())
          base.Add(entry.Key, entry.Value);
      }
      else
      {
        throw new InvalidOperationException();
      }
    }

    public void Save()
    {
      // The snapshot is an array copy of the entries, so later adds and removes on the dictionary
      // don't change it.
      past.Push(this.ToArray());
      future.Clear();
    }

    public void TrimUndoHistory(int maximumUndoHistoryLength)
    {
      past.Trim(maximumUndoHistoryLength);
      future.Trim(maximumUndoHistoryLength);
    }

    public bool CanUndo
    {
      get { return past.Count > 0; }
    }

    public bool CanRedo
    {
      get { return future.Count > 0; }
    }

    public bool CanSave
    {
      get { return true; }
    }
  }
}
