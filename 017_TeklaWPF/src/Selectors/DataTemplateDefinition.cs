/*
 * Pairs a type with the data template used to display it.
 */
using System.Windows;

namespace Tekla.WPF.Selectors
{
	public class DataTemplateDefinition
	{
		public System.Type Type { get; set; }
		public DataTemplate DataTemplate { get; set; }
	}
}
