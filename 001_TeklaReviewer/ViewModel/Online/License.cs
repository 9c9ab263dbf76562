using System.ComponentModel.Composition;
using System.ServiceModel;
using Tekla.Network.Services;

namespace Tekla.Reviewer.ViewModel.Online
{
	/// <summary>
	/// The program's licence: valid while the installation is activated or while its evaluation has not
	/// expired. Only the licence server activates an installation.
	/// </summary>
	[Export]
	public sealed class License
	{
		private const string Caption = "Licence";

		[Import]
		public IApplicationLicense ApplicationLicense { get; set; }

		[Import]
		public IMessageService MessageService { get; set; }

		/// <summary>
		/// Gets whether the program may open projects.
		/// </summary>
		public bool IsValid
		{
			get { return ApplicationLicense.IsActivated || !ApplicationLicense.HasEvaluationExpired; }
		}

		/// <summary>
		/// After the evaluation has expired, asks the licence server to activate the installation, and
		/// tells the user when the licence is still not valid.
		/// </summary>
		public void CheckOnStartup()
		{
			if (IsValid)
			{
				return;
			}

			string reason;
			try
			{
				ApplicationLicense.Activate();
				reason = "The installation was not activated.";
			}
			catch (NetworkServiceException exception)
			{
				reason = exception.Message;
			}
			catch (CommunicationException exception)
			{
				reason = exception.Message;
			}

			if (!IsValid)
			{
				MessageService.ShowMessage(Caption, "The evaluation period has ended and the licence could not be activated: " + reason + " Projects cannot be opened.");
			}
		}
	}
}
