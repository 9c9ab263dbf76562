using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.ObservableCollections;

namespace Tekla.Undo
{
    /// <summary>
    /// <para>Supports undo operations for observable table instances.</para>
    /// <para>The undo mechanisms are implemented as version history and
    /// are helpful for updating the property change notifications accordingly.</para>
    /// </summary>
    public class UndoableObservableTable<TKey, TValue>: ObservableTable<TKey, TValue>, IUndo
    {
        /// <summary>
        /// Constructs a new undoable observable table using the specified method to get the keys of values.
        /// </summary>
        /// <param name="keySelector">A method to get primary keys of user-defined values.</param>
        public UndoableObservableTable(Func<TValue, TKey> keySelector)
            :base(keySelector)
        {}

        /// <summary>
        /// Constructs a new undoable observable table using the specified method to get the keys of values.
        /// </summary>
        /// <param name="keySelector">A method to get primary keys of user-defined values.</param>
        /// <param name="values">The initial values in the table.</param>
        public UndoableObservableTable(Func<TValue, TKey> keySelector, TValue[] values)
            : base(keySelector, values)
        {}

        /// <summary>
        /// Undoes the latest change.
        /// </summary>
        /// <exception cref="InvalidOperationException">There is no change to undo.</exception>
        public virtual void Undo()
        {
            // Undo replaces the whole table with the last saved snapshot and keeps the current
            // contents for Redo.
            if (CanUndo)
            {
                // The current contents must be pushed before Clear, or the redo state would be
                // lost.
                future.Push(this.ToArray());
                this.Clear();
                // This relies on the base Add accepting an array of values.
                this.Add(past.Pop());

                this.RaisePropertyChanged("CanUndo");
                this.RaisePropertyChanged("CanRedo");
            }
            else
            {
                // Callers should check CanUndo first; there is no silent no-op.
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Restores the latest undone change.
        /// </summary>
        /// <exception cref="InvalidOperationException">There is no undo to redo.</exception>
        public virtual void Redo()
        {
            if (CanRedo)
            {
                // Mirrors Undo: the current state goes onto the undo stack before the redo
                // snapshot replaces it.
                past.Push(this.ToArray());
                this.Clear();
                this.Add(future.Pop());

                this.RaisePropertyChanged("CanUndo");
                this.RaisePropertyChanged("CanRedo");
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Saves the table and clears the redo history.
        /// </summary>
        public virtual void Save()
        {
            // A save records the current state, so Undo returns to it, not to the state before it;
            // any new save invalidates redo.
            past.Push(this.ToArray());
            future.Clear();

            this.RaisePropertyChanged("CanUndo");
            this.RaisePropertyChanged("CanRedo");
        }

        /// <summary>
        /// Trims the undo history to the specified maximum size.
        /// </summary>
        /// <param name="maximumUndoHistoryLength">The maximum size that is stored in the undo history.</param>
        public virtual void TrimUndoHistory(int maximumUndoHistoryLength)
        {
            // Trimming keeps the most recent snapshots of each stack and drops the oldest.
            past.Trim(maximumUndoHistoryLength);
            future.Trim(maximumUndoHistoryLength);

            this.RaisePropertyChanged("CanUndo");
            this.RaisePropertyChanged("CanRedo");
        }

        /// <summary>
        /// Gets a value that indicates whether an undo operation is available.
        /// </summary>
        public bool CanUndo
        {
            get { return past.Count > 0; }
        }

        /// <summary>
        /// Gets a value that indicates whether a redo operation is available.
        /// </summary>
        public bool CanRedo
        {
            get { return future.Count > 0; }
        }

        /// <summary>
        /// Gets a value that indicates whether a save operation is available.
        /// </summary>
        public bool CanSave
        {
            get { return true; }
        }

        /// <summary>
        /// Contains the undo history.
        /// </summary>
        private readonly Stack<TValue[]> past = new Stack<TValue[]>();

        /// <summary>
        /// Contains the redo history.
        /// </summary>
        private readonly Stack<TValue[]> future = new Stack<TValue[]>();
    }
}
