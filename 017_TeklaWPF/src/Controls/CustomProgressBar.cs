/*
 * Makes the progress bar take its default style from a style keyed to its own type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Tekla.WPF.Controls
{
	internal class CustomProgressBar : ProgressBar
	{
		static CustomProgressBar()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomProgressBar), new FrameworkPropertyMetadata(typeof(CustomProgressBar)));
		}
	}
}
