/*
 * Value converter that shows only the first non-blank line of a string.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Tekla.WPF.Converters
{
  [ValueConversion(typeof(string), typeof(string))]
  public class MultiLineStringToFirstLineConverter : ValueConverter<string, string>
  {
    public override string Convert(string value, object parameter, CultureInfo culture)
    {
      if (value != null)
      {
        // Splitting on both characters with empties removed covers CRLF, CR and LF; "\r\n
        // \r\nTitle\r\nMore" yields "Title", and all-blank text yields null.
        var lines = value.Split(separators, StringSplitOptions.RemoveEmptyEntries).Where(line => !string.IsNullOrWhiteSpace(line));
        return lines.FirstOrDefault();
      }

      return null;
    }

    private static readonly char[] separators = new[] { '\r', '\n' };
  }
}
