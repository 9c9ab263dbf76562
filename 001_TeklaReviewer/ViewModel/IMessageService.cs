namespace Tekla.Reviewer.ViewModel
{
	/// <summary>
	/// Tells the user something and waits until it has been read. The user interface exports it, so that
	/// the view models stay free of windows.
	/// </summary>
	public interface IMessageService
	{
		void ShowMessage(string caption, string text);
	}
}
