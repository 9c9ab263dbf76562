namespace Tekla.WPF.Composition
{
	/// <summary>
	/// An export that is told before and after a command runs.
	/// </summary>
	public interface ICommandObserver
	{
		void Executing(string commandType, string commandName, object parameter);

		void Executed(string commandType, string commandName, object parameter);
	}
}
