using System;
using System.Windows.Data;
using DrawingColor = System.Drawing.Color;
using DrawingIcon = System.Drawing.Icon;
using MediaColor = System.Windows.Media.Color;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using DrawingBrush = System.Windows.Media.Brush;

namespace Tekla.WPF.Converters
{
	/// <summary>
	/// Converts a <see cref="DrawingIcon"/> to a <see cref="BitmapSource"/>.
	/// </summary>
	[ValueConversion(typeof(DrawingIcon), typeof(BitmapSource))]
	public class IconToBitmapSourceConverter : ValueConverter<DrawingIcon, BitmapSource>
	{
		/// <summary>
		/// Converts a value.
		/// </summary>
		/// <param name="value">The value produced by the binding source.</param>
		/// <param name="parameter">The optional parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>
		/// A converted value. If the method returns null, the valid null value is used.
		/// </returns>
		public override BitmapSource Convert(DrawingIcon value, object parameter, System.Globalization.CultureInfo culture)
		{   
			// value must not be null, since Handle is read from it directly. Int32Rect.Empty takes
			// the whole icon, and FromEmptyOptions keeps its own pixel size. The icon handle stays
			// owned by value, and nothing here disposes it.
			return Imaging.CreateBitmapSourceFromHIcon(value.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
		}
	}
}
