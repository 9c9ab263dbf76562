using System;
using System.Globalization;
using System.Windows.Data;

namespace Tekla.WPF.Converters
{
	/// <summary>
	/// Converts a <see cref="DateTime"/> from UTC time to local time.
	/// </summary>
	[ValueConversion(typeof(DateTime), typeof(string))]
	public class UtcToLocalTimeConverter : ValueConverter<DateTime, string>
	{
		/// <summary>
		/// default(DateTime) is treated as "no value" and shows as empty text, not as the year-one
		/// date.
		/// </summary>
		public override string Convert(DateTime value, object parameter, CultureInfo culture)
		{
			if (!value.Equals(default(DateTime)))
			{
				return value.ToLocalTime().ToString(culture);
			}

			return string.Empty;
		}
	}
}
