#region Imports

using Tenduke.Patterns;
using Tenduke.Types;

#endregion

namespace Tekla.ArrowheadOnline.Client.Commands
{
	/**
	 * Result of an {@link ActivateInstallation} command: the activation key.
	 */
	[SerializableClass]
	public class ActivateInstallationResult : OperationResult
	{
		[SerializableField("activationKey")]
		private string _activationKey = null;

		/**
		 * Constructor.
		 */
		public ActivateInstallationResult() {}

		/**
		 * Get activation key.
		 */
		public string ActivationKey
		{
			get { return _activationKey; }
		}
	}
}
