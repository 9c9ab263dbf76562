namespace Tekla.WPF.Commands
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using System.Windows.Input;
	using Tekla.WPF.Composition;

	/// <summary>
	/// A command who's sole purpose is to relay its functionality to other objects by invoking delegates. The default return value for the CanExecute method is 'true'. <see cref="RaiseCanExecuteChanged"/> needs to be called whenever <see cref="CanExecute"/> is expected to return a different value.
	/// </summary>
	/// <seealso cref="Tekla.WPF.Commands.RelayCommand"/>
	/// <seealso cref="System.Windows.Input.ICommand"/>
	public class RelayCommand : ICommand
	{
		/// <summary>
		/// The _execute
		/// </summary>
		private readonly Action<object> _execute;

		/// <summary>
		/// The _can check executable
		/// </summary>
		private readonly Predicate<object> _canExecute;

		/// <summary>
		/// The _can check executable changed handlers
		/// </summary>
		private List<WeakReference> _canExecuteChangedHandlers;

		/// <summary>
		/// The _command observers lazy initialization
		/// </summary>
		private readonly Lazy<IEnumerable<ICommandObserver>> _observers;

		/// <summary>
		/// Initializes a new instance of the <see cref="RelayCommand" /> class.
		/// </summary>
		/// <param name="execute">The execute.</param>
		/// <exception cref="System.ArgumentNullException">execute</exception>
		public RelayCommand(Action<object> execute)
			: this(execute, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RelayCommand" /> class.
		/// </summary>
		/// <param name="execute">The execute.</param>
		/// <param name="canExecute">The can execute.</param>
		/// <exception cref="System.ArgumentNullException">execute</exception>
		public RelayCommand(Action<object> execute, Predicate<object> canExecute)
		{
			if (execute == null)
			{
				throw new ArgumentNullException("execute");
			}

			_execute = execute;
			_canExecute = canExecute;
			// Observers are resolved once, on the first Execute. The result, empty included, is
			// kept for the life of the command.
			_observers = new Lazy<IEnumerable<ICommandObserver>>(
				() =>
				{
					// Without an ICompositionHost application, or with a disposed container, no
					// observers are notified.
					var host = System.Windows.Application.Current as ICompositionHost;
					if (host != null)
					{
						try
						{
							return host.CompositionContainer.GetExports<ICommandObserver>().Select(i => i.Value);
						}
						catch (ObjectDisposedException)
						{
							DebugOutput.WriteLine(this, "Composition container has been disposed.");
						}
					}

					return Enumerable.Empty<ICommandObserver>();
				});
		}

		/// <summary>
		/// Defines the method that determines whether the command can execute in its current state.
		/// </summary>
		/// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
		/// <returns>true if this command can be executed; otherwise, false.</returns>
		[DebuggerStepThrough]
		public bool CanExecute(object parameter)
		{
			// Without a predicate the command is always executable.
			return _canExecute == null || _canExecute(parameter);
		}

		/// <summary>
		/// Occurs when changes occur that affect whether the command should execute.
		/// </summary>
		public event EventHandler CanExecuteChanged
		{
			add
			{
				// Handlers go both to CommandManager requery and to a weak-reference list, so they
				// fire on global requery and on RaiseCanExecuteChanged.
				CommandManager.RequerySuggested += value;
				CommandManagerHelper.AddWeakReferenceHandler(ref _canExecuteChangedHandlers, value, 2);
			}

			remove
			{
				CommandManager.RequerySuggested -= value;
				CommandManagerHelper.RemoveWeakReferenceHandler(_canExecuteChangedHandlers, value);
			}
		}

		/// <summary>
		/// Defines the method to be called when the command is invoked.
		/// </summary>
		/// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
		public void Execute(object parameter)
		{
			// Invoke observers (if any) what we are about to run command
			foreach (var observer in _observers.Value)
			{
				// An exception from an observer here stops the command before _execute runs.
				observer.Executing("RelayCommand", null, parameter);
			}

			try
			{
				// Execute the command.
				_execute(parameter);
			}
			finally
			{
				// Invoke observers (if any) that command has just been completed
				foreach (var observer in _observers.Value)
				{
					// Runs in finally so observers hear of completion even when _execute throws.
					// The exception still propagates afterwards.
					observer.Executed("RelayCommand", null, parameter);
				}
			}
		}

		/// <summary>
		/// Raises the can execute changed event.
		/// </summary>
		public void RaiseCanExecuteChanged()
		{
			OnCanExecuteChanged();
		}

		/// <summary>
		/// Raises the can execute changed event.
		/// </summary>
		protected virtual void OnCanExecuteChanged()
		{
			// Reaches only the handlers in the weak list, not other RequerySuggested subscribers.
			CommandManagerHelper.CallWeakReferenceHandlers(_canExecuteChangedHandlers);
		}
	}
}
