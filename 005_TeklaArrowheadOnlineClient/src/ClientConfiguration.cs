#region Imports

using Microsoft.Win32;

#endregion

namespace Tekla.ArrowheadOnline.Client
{
	/**
	 * Where the client keeps its settings: values under HKEY_CURRENT_USER\CurrentUserRegistryKey, so that
	 * the stored profile, credential and activation data last from one run to the next.
	 */
	public static class ClientConfiguration
	{
		#region Properties

		/**
		 * Registry key of the current user's settings, below HKEY_CURRENT_USER; set by the program at start.
		 */
		public static string CurrentUserRegistryKey { get; set; }

		#endregion

		#region Methods

		/**
		 * Get a setting.
		 * @return its value, or null when it was never set
		 */
		internal static string GetValue(string name)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(CurrentUserRegistryKey))
			{
				return key == null ? null : key.GetValue(name) as string;
			}
		}

		/**
		 * Set a setting.
		 */
		internal static void SetValue(string name, string value)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(CurrentUserRegistryKey))
			{
				key.SetValue(name, value);
			}
		}

		#endregion
	}
}
