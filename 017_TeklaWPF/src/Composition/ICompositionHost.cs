using System.ComponentModel.Composition.Hosting;

namespace Tekla.WPF.Composition
{
	/// <summary>
	/// An application that owns the MEF container; Placeholder and RelayCommand look it up through
	/// Application.Current.
	/// </summary>
	public interface ICompositionHost
	{
		CompositionContainer CompositionContainer { get; }
	}
}
