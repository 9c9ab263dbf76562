namespace Tekla.Reviewer.ViewModel
{
	/// <summary>
	/// How distances are written for the user; App sets both at start-up.
	/// </summary>
	public static class Distance
	{
		/// <summary>
		/// Gets or sets whether distances are written with fractions rather than decimals.
		/// </summary>
		public static bool UseFractionalFormat { get; set; }

		/// <summary>
		/// Gets or sets whether decimal distances are written with their unit.
		/// </summary>
		public static bool UseUnitsInDecimalString { get; set; }
	}
}
