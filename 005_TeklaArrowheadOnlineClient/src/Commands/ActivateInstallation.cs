#region Imports

using Tenduke.Commands;
using Tenduke.Types;

#endregion

namespace Tekla.ArrowheadOnline.Client.Commands
{
	/**
	 * Ask the licence server to activate an installation.
	 */
	[SerializableClass]
	public class ActivateInstallation : Command
	{
		[SerializableField("installationId")]
		private string _installationId = null;

		/**
		 * Constructor.
		 */
		public ActivateInstallation(string installationId)
		{
			_installationId = installationId;
		}
	}
}
