#region Imports

using System.IO;
using System.Xml.Serialization;

using Tenduke.ObjectModel;
using Tenduke.Patterns;
using Tenduke.ServerInterface.Command;

using Tekla.ArrowheadOnline.Client.Commands;

#endregion

namespace Tekla.ArrowheadOnline.Client
{
	/**
	 * Sign-in, registration and password functions for the user of this client.
	 */
	public static class User
	{
		#region Fields

		private const string OnlineUser = "OnlineUser";
		private const string OnlinePrivateCredential = "OnlinePrivateCredential";
		private const string OnlineProfile = "OnlineProfile";

		#endregion

		#region Properties

		/**
		 * Profile of the user signed in during this run; null before the first successful sign-in.
		 */
		public static Profile LoggedInProfile { get; private set; }

		/**
		 * Profile stored by the last sign-in that stored its credentials; null when there is none.
		 */
		public static Profile StoredProfile
		{
			get
			{
				string profile = ClientConfiguration.GetValue(OnlineProfile);
				return profile == null ? null : (Profile)new XmlSerializer(typeof(Profile)).Deserialize(new StringReader(profile));
			}
		}

		#endregion

		#region Methods

		/**
		 * Sign in with a user name and password.
		 * @param storeCredentials store the user, the credential the server gives and the profile, for
		 * ContinueSession and for use while the server cannot be reached
		 * @return server response
		 */
		public static Response Login(string username, string password, bool storeCredentials)
		{
			return SignIn(new Commands.Login(username, password, null), storeCredentials);
		}

		/**
		 * Sign in again as the stored user, with the stored credential.
		 * @return server response
		 */
		public static Response ContinueSession()
		{
			return SignIn(new Commands.Login(ClientConfiguration.GetValue(OnlineUser), null, ClientConfiguration.GetValue(OnlinePrivateCredential)), true);
		}

		/**
		 * Sign in as another user; the signed-in user stays as it was if this fails.
		 * @return server response
		 */
		public static Response SwitchUser(string username, string password, bool storeCredentials)
		{
			return Login(username, password, storeCredentials);
		}

		/**
		 * Register a new user.
		 * @param country two-letter ISO code of the country
		 * @return server response
		 */
		public static Response Register(string email, string password, string firstName, string lastName, string country, string marketSegment, string companyName, string modelingSoftware)
		{
			return new ServerCommands().ExecuteCommand(new RegisterUser(email, password, firstName, lastName, country, marketSegment, companyName, modelingSoftware));
		}

		/**
		 * Change the password of the signed-in user.
		 * @return server response
		 */
		public static Response ChangePassword(string oldPassword, string newPassword)
		{
			return new ServerCommands().ExecuteCommand(new Commands.ChangePassword(LoggedInProfile.Email, oldPassword, newPassword));
		}

		/**
		 * Have the server send the owner of the address a message for setting a new password.
		 * @return server response
		 */
		public static Response RequestPasswordChange(string email)
		{
			return new ServerCommands().ExecuteCommand(new RequestPasswordChangeEnsureUserExists(new Account { Email = email }));
		}

		/**
		 * Send the sign-in command; on success the profile becomes LoggedInProfile and is stored if asked.
		 */
		private static Response SignIn(Commands.Login command, bool storeCredentials)
		{
			Response response = new ServerCommands().ExecuteCommand(command);
			LoginResult result = response.OperationResult as LoginResult;
			if (response.IsRequestSuccessful() && response.IsOperationSuccessful() && result != null)
			{
				LoggedInProfile = result.Profile;
				if (storeCredentials)
				{
					StringWriter profile = new StringWriter();
					new XmlSerializer(typeof(Profile)).Serialize(profile, result.Profile);
					ClientConfiguration.SetValue(OnlineUser, command.Username);
					ClientConfiguration.SetValue(OnlinePrivateCredential, result.PrivateCredential);
					ClientConfiguration.SetValue(OnlineProfile, profile.ToString());
				}
			}
			return response;
		}

		#endregion
	}
}
