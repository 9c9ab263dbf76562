using System;
using System.Collections.Generic;

namespace Tekla
{
  /// <summary>
  ///  Implements <see cref="IComparer" /> to compare two strings, a and b, that only primarly compares the numeric parts of the strings.
  /// <para>
  /// Consider the following two strings, "# 10" and "#9", which represent a drawing number or the name of an object. Now we want 
  /// to sort a list of the strings to get them in consecutive order: Ordinary string comparison would give us: 
  /// "# 10", "#20", "# 30", "#4", "#5" which is not the desired order according to out numbering scheme. 
  /// The AlphaNumericComparer on the other hand gives us the following ordering: 
  /// "# 4", "# 5", "# 10", "# 20", "# 30"
  /// </para>
  /// </summary>
  public class AlphaNumericComparer : Comparer<object>
  {
    /// <summary>
    /// Compares two strings, a and b, preferring by magnitude of numeric parts in the strings.
    /// </summary>
    public override int Compare(object x, object y)
    {
      // Nulls sort after every non-null value, and two nulls compare equal.
      if (x == null && y != null)
        return 1;
      if (x != null && y == null)
        return -1;
      if (x == null && y == null)
        return 0;

      string a = x as string;
      string b = y as string;

      // Unless both are strings, the default comparer decides, and it needs the objects to be
      // IComparable.
      if (a == null || b == null)
        return Comparer<object>.Default.Compare(x, y);

      int len = a.Length <= b.Length ? a.Length : b.Length;

      // Numbers are compared only when both strings have a digit at the same index. Example: "a12"
      // against "a9" compares 12 with 9 at index 1, so "a9" sorts first.
      for (int i = 0; i < len; i++)
      {
        int result = 0;
        long valueA = 0, valueB = 0;

        if (GetValue(a, i, out valueA) && GetValue(b, i, out valueB))
          // Both string contain numbers at this index.
          result = valueA.CompareTo(valueB);
        else
          // No numbers in at least one of the strings.
          result = a[i].CompareTo(b[i]);

        if (result != 0)
          return result;
      }

      // When every compared position is equal, the shorter string sorts first.
      return a.Length - b.Length;
    }

    /// <summary>
    /// Parses and extracts all integer bytes in the string x, starting at index index.
    /// </summary>
    /// <param name="x">The string to parse</param>
    /// <param name="index">The string index where the integer begins.</param>
    /// <param name="value">The extracted integer.</param>
    /// <returns>True if an integer was found, false if not.</returns>
    private static bool GetValue(string x, int index, out long value)
    {
      value = 0;
      int i = index;
      int polarity = 1;

      // A '-' directly before the digits makes the value negative, so "-5" sorts before "-3".
      while (i < x.Length && Char.IsDigit(x[i]))
      {
        // If the previous index contained a '-', this number was negative.
        if (index > 0 && x[index - 1] == '-')
          polarity = -1;

        i++;
      }

      // No bytes were converted to integer. return false.
      if (i <= index)
        return false;

      string intString = x.Substring(index, i - index);
      // A digit run too long for Int64 fails TryParse, and the caller then compares characters
      // instead.
      if (Int64.TryParse(intString, out value))
      {
        value = value * polarity;
        return true;
      }


      return false;
    }
  }
}
