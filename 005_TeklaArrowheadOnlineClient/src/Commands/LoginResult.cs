#region Imports

using Tenduke.ObjectModel;
using Tenduke.Patterns;
using Tenduke.Types;

#endregion

namespace Tekla.ArrowheadOnline.Client.Commands
{
	/**
	 * Result of a {@link Login} command: the user's profile and a private credential for signing in again.
	 */
	[SerializableClass]
	public class LoginResult : OperationResult
	{
		[SerializableField("profile")]
		private Profile _profile = null;

		[SerializableField("privateCredential")]
		private string _privateCredential = null;

		/**
		 * Constructor.
		 */
		public LoginResult() {}

		/**
		 * Get profile of the signed-in user.
		 */
		public Profile Profile
		{
			get { return _profile; }
		}

		/**
		 * Get private credential.
		 */
		public string PrivateCredential
		{
			get { return _privateCredential; }
		}
	}
}
