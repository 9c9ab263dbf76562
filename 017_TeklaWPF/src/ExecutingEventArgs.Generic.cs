namespace Tekla.WPF
{
	/// <summary>
	/// Provides data for an <see cref="ICommand.Executing"/> event.
	/// </summary>
	/// <typeparam name="TParameter">The type of the command parameter.</typeparam>
	public class ExecutingEventArgs<TParameter> : ExecutingEventArgs
	{
		/// <summary>
		/// Gets or sets the parameter.
		/// </summary>
		public TParameter Parameter { get; set; }
	}
}
