using System.ComponentModel.Composition;
using Tekla.Network.Services;
using Tenduke.ObjectModel;

namespace Tekla.Reviewer.ViewModel.Principal
{
	/// <summary>
	/// The user signed in to the online service.
	/// </summary>
	[Export]
	public sealed class TeklaPrincipal
	{
		[Import]
		public IAuthentication Authentication { get; set; }

		/// <summary>
		/// Gets the profile of the signed-in user, or null when no one is.
		/// </summary>
		public Profile Profile { get; private set; }

		/// <summary>
		/// Continues the session stored by an earlier sign-in; with the server out of reach, the stored
		/// profile is used offline. A stored sign-in the server refuses leaves no one signed in.
		/// </summary>
		public void RestoreUserIdentityOnStartup()
		{
			try
			{
				Profile = Authentication.ContinueSession();
			}
			catch (NetworkServiceException exception)
			{
				DebugOutput.WriteLine(this, "Cannot restore the user identity: {0}", exception.Message);
			}
		}
	}
}
