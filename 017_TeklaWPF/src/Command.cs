/*
 * Base ICommand that adds an IsEnabled switch and Begin/End events; subclasses supply CanExecute
 * and Execute, and requery notices go through WPF's CommandManager.
 */
using System;
using System.Windows.Input;

namespace Tekla.WPF
{
	public abstract class Command : ICommand
	{
		public bool IsEnabled
		{
			get { return isEnabled; }
			set
			{
				// Only a real change asks CommandManager to requery, so bound controls re-read
				// CanExecute.
				if ( isEnabled != value )
				{
					isEnabled = value;
					CommandManager.InvalidateRequerySuggested();
				}
			}
		}

		bool isEnabled = true;

		bool ICommand.CanExecute( object parameter )
		{
			// Both must hold; IsEnabled starts true.
			return IsEnabled && CanExecute( parameter );
		}

		void ICommand.Execute( object parameter )
		{
			Execute( parameter );
		}

		public event EventHandler Begin;

		public event EventHandler End;

		protected void RaiseBegin()
		{
			Begin.Raise( this, EventArgs.Empty );
		}

		protected void RaiseEnd()
		{
			End.Raise( this, EventArgs.Empty );
		}

		/// <summary>
		/// Has no event of its own: subscribers are handed straight to
		/// CommandManager.RequerySuggested.
		/// </summary>
		event EventHandler ICommand.CanExecuteChanged
		{
			add { CommandManager.RequerySuggested += value; }
			remove { CommandManager.RequerySuggested -= value; }
		}

		protected abstract bool CanExecute( object parameter );

		protected abstract void Execute( object parameter );
	}
}
