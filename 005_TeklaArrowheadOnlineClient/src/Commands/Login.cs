#region Imports

using Tenduke.Commands;
using Tenduke.Types;

#endregion

namespace Tekla.ArrowheadOnline.Client.Commands
{
	/**
	 * Sign in, with a password or with the private credential an earlier sign-in gave.
	 */
	[SerializableClass]
	public class Login : Command
	{
		[SerializableField("username", 256)]
		private string _username = null;

		[SerializableField("password", 256)]
		private string _password = null;

		[SerializableField("privateCredential", 256)]
		private string _privateCredential = null;

		/**
		 * Constructor.
		 */
		public Login(string username, string password, string privateCredential)
		{
			_username = username;
			_password = password;
			_privateCredential = privateCredential;
		}

		/**
		 * Get user name.
		 */
		public string Username
		{
			get { return _username; }
		}
	}
}
