#region Imports

using Tenduke.Patterns;
using Tenduke.Types;

#endregion

namespace Tekla.ArrowheadOnline.Client.Commands
{
	/// <summary>
	/// Result of a <see cref="FetchLatestAvailableClientVersion"/> command: the newest client version for
	/// the processor architecture, empty when there is none.
	/// </summary>
	[SerializableClass]
	public class FetchLatestAvailableClientVersionResult : OperationResult
	{
		[SerializableField("latestVersion")]
		private string _latestVersion = null;

		/**
		 * Constructor.
		 */
		public FetchLatestAvailableClientVersionResult() {}

		/**
		 * Get latest version.
		 */
		public string LatestVersion
		{
			get { return _latestVersion; }
		}
	}
}
