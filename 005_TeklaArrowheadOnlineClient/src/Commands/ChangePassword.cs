#region Imports

using Tenduke.Commands;
using Tenduke.Types;

#endregion

namespace Tekla.ArrowheadOnline.Client.Commands
{
	/**
	 * Change the password of a user, given the old one.
	 */
	[SerializableClass]
	public class ChangePassword : Command
	{
		[SerializableField("username", 256)]
		private string _username = null;

		[SerializableField("oldPassword", 256)]
		private string _oldPassword = null;

		[SerializableField("newPassword", 256)]
		private string _newPassword = null;

		/**
		 * Constructor.
		 */
		public ChangePassword(string username, string oldPassword, string newPassword)
		{
			_username = username;
			_oldPassword = oldPassword;
			_newPassword = newPassword;
		}
	}
}
