namespace Tekla.Reviewer.ViewModel
{
	/// <summary>
	/// Facts about the product that the program's settings are kept under.
	/// </summary>
	public static class ProductInfo
	{
		/// <summary>
		/// The key under HKEY_CURRENT_USER that holds the user's settings of this version; App copies the
		/// settings of version 1 into it.
		/// </summary>
		public static readonly string UserAppDataRegistryKeyName = @"SOFTWARE\Tekla\Reviewer\2.0";
	}
}
