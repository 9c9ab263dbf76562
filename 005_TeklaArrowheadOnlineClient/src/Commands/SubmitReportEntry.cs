#region Imports

using Tenduke.Commands;
using Tenduke.Diagnostics;
using Tenduke.Types;

#endregion

namespace Tekla.ArrowheadOnline.Client.Commands
{
	/**
	 * Hand a report entry to the server.
	 */
	[SerializableClass]
	public class SubmitReportEntry : Command
	{
		[SerializableField("reportEntry")]
		private AbstractReportEntry _reportEntry = null;

		/**
		 * Constructor.
		 */
		public SubmitReportEntry(AbstractReportEntry reportEntry)
		{
			_reportEntry = reportEntry;
		}
	}
}
