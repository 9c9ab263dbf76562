using System.ComponentModel.Composition;
using System.Windows;
using Tekla.Reviewer.ViewModel;

namespace Tekla.Reviewer.UserInterface
{
	/// <summary>
	/// Tells the user something in a message box.
	/// </summary>
	[Export(typeof(IMessageService))]
	public sealed class MessageService : IMessageService
	{
		public void ShowMessage(string caption, string text)
		{
			MessageBox.Show(text, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
		}
	}
}
