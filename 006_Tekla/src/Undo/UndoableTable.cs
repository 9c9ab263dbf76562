/*
 * Gives the keyed table snapshot undo and redo. Save stores an array of the current values and
 * empties the redo stack. Undo and Redo put the current values on the opposite stack, then reload
 * the popped snapshot through Clear and Add.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Collections;

namespace Tekla.Undo
{
  /// <summary>
  /// An <see cref="ICollection{TValue}"/> with efficient dictionary-like access and undo/redo support.
  /// </summary>
  public class UndoableTable<TKey, TValue> : Table<TKey, TValue>, IUndo
  {
    private readonly Stack<TValue[]> past = new Stack<TValue[]>();
    private readonly Stack<TValue[]> future = new Stack<TValue[]>();

    public UndoableTable(Func<TValue, TKey> keySelector)
      : base(keySelector)
    {
    }

    public UndoableTable(
      Func<TValue, TKey> keySelector, 
      TValue[] values)
      : base(keySelector, values)
    {
    }

    public virtual void Undo()
    {
      if (CanUndo)
      {
        future.Push(this.ToArray());
        // Clear and Add are virtual, so any subclass overrides run during undo and redo as well.
        Clear();
        // Keys are recomputed by the selector when the snapshot is re-added.
        Add(past.Pop());
      }
      else
      {
        throw new InvalidOperationException();
      }
    }

    public virtual void Redo()
    {
      if (CanRedo)
      {
        past.Push(this.ToArray());
        Clear();
        Add(future.Pop());
      }
      else
      {
        throw new InvalidOperationException();
      }
    }

    public virtual void Save()
    {
      past.Push(this.ToArray());
      future.Clear();
    }

    public virtual void TrimUndoHistory(int maximumUndoHistoryLength)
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
