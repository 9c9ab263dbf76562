/*
 * True when the double value is below the number in the string parameter; e.g. 3 with "5" gives
 * true.
 */
using System.Globalization;
using System.Windows.Data;

namespace Tekla.WPF.Converters
{
	[ValueConversion( typeof( double ), typeof( bool ) )]
	public class LessThanConverter : ValueConverter<double, bool>
	{
		public override bool Convert( double value, object parameter, CultureInfo culture )
		{
			double amount;
			// Parsed with the current culture, not the culture argument; a non-string or
			// unparsable parameter gives false.
			if ( double.TryParse( parameter as string, out amount ) && value < amount )
				return true;

			return false;
		}
	}
}
