/*
 * Typed command that turns WPF's object parameter into a TParameter and hands it to Executing
 * subscribers, with the base class's Begin and End events raised around each run.
 */
using System;

namespace Tekla.WPF
{
	public abstract class ApplicationCommand<TParameter> : Command, IApplicationCommand
	{
		public void Execute( TParameter parameter )
		{
			// RaiseEnd sits in finally, so End follows Begin whatever the handlers do.
			RaiseBegin();
			try
			{
				try
				{
					Executing.Raise( this, new ExecutingEventArgs<TParameter>() { Parameter = parameter } );
				}
				catch ( Exception )
				{
				}
			}
			finally
			{
				RaiseEnd();
			}
		}

		protected override bool CanExecute( object parameter )
		{
			// Enabled only while Executing has at least one subscriber.
			return Executing != null;
		}

		protected override void Execute( object parameter )
		{
			// A null parameter becomes default(TParameter), e.g. 0 for an int command.
			if ( parameter == null )
			{
				Execute( default( TParameter ) );
			}
			else if ( parameter is TParameter )
			{
				Execute( ( TParameter ) parameter );
			}
			else
			{
				string.Format( "Invalid parameter type for command {0}", GetType() );
				string.Format( "Expected {0}; Parameter: {1} ({2})", typeof( TParameter ), parameter, parameter.GetType() );
			}
		}

		public event EventHandler<ExecutingEventArgs<TParameter>> Executing;
	}
}
