using System.ComponentModel;

namespace Tekla.Reviewer.ViewModel
{
	/// <summary>
	/// Base of the view models the windows bind to: tells the bindings when a property changes.
	/// </summary>
	public abstract class BindingSource : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChanged.Raise(this, propertyName);
		}
	}
}
