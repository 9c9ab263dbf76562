// Stand-in for the outside client SDK (Tenduke.Diagnostics): usage report entries sent to the server.
using System;
using Tenduke.Types;

namespace Tenduke.Diagnostics
{
	/// <summary>
	/// A report entry, given its own ID when made.
	/// </summary>
	[SerializableClass]
	public abstract class AbstractReportEntry
	{
		[SerializableField("id")]
		private Guid _id = Guid.NewGuid();

		public Guid Id { get { return _id; } }
	}

	/// <summary>
	/// A report entry about what an end user did, within a session.
	/// </summary>
	[SerializableClass]
	public class EndUserReportEntry : AbstractReportEntry
	{
		[SerializableField("sessionId", 256)]
		private string _sessionId;

		public EndUserReportEntry() {}

		public EndUserReportEntry(string sessionId)
		{
			_sessionId = sessionId;
		}
	}
}
