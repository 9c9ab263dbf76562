#region Imports

using System;
using Tenduke.Types;

#endregion

namespace Tekla.ArrowheadOnline.Client.ReportEntry
{
	/// <summary>
	/// Usage event about a project, serialized as an end-user report entry. Fields left null are
	/// written as null, so callers set only what applies to the event.
	/// </summary>
	[SerializableClass]
	public class ProjectEvent : Tenduke.Diagnostics.EndUserReportEntry
	{

	#region Fields

		/// <summary>
		/// Serialized as "reason" with a length of 256 given to the serializer; the constructors
		/// and setter store any length unchanged.
		/// </summary>
		[SerializableField("reason", 256)]
		private string _reason = null;

		/**
		* Project event type.
		*/
		[SerializableField("eventType")]
		private ProjectEventType? _eventType = ProjectEventType.Undefined;

		/**
		* Number of models in current selection.
		*/
		[SerializableField("numberOfModels")]
		private int? _numberOfModels = null;

		/**
		* Number of objects in current response.
		*/
		[SerializableField("numberOfObjects")]
		private long? _numberOfObjects = null;

		/**
		* Tekla ID of the current project.
		*/
		[SerializableField("projectId", 256)]
		private string _projectId = null;

	#endregion

	#region Construction

		/**
		* Constructor.
		*/
		public ProjectEvent() {}

		/**
		* Constructor.
		*/
		public ProjectEvent(string sessionId) : this(sessionId, null) {}

		/**
		* Constructor.
		*/
		public ProjectEvent(ProjectEventType? eventType) : this(null, eventType, null) {}

		/**
		* Constructor.
		*/
		public ProjectEvent(string sessionId, ProjectEventType? eventType) : this(sessionId, eventType, null) {}

		/**
		* Constructor.
		*/
		public ProjectEvent(ProjectEventType? eventType, string reason) : this(null, eventType, reason) {}

		/**
		* Constructor.
		*/
		public ProjectEvent(string sessionId, ProjectEventType? eventType, string reason) : base(sessionId)
		{
			// Overwrites the Undefined default, so passing a null event type leaves the event type
			// null rather than Undefined.
			this._eventType = eventType;
			this._reason = reason;
		}

	#endregion

	#region Properties

		/**
		* Get reason
		*/
		public string Reason
		{
			get { return this._reason; }
			set { this._reason = value; }
		}

		/**
		* Get event type.
		*/
		public ProjectEventType? EventType
		{
			get { return this._eventType; }
			set { this._eventType = value; }
		}

		/**
		* Get number of models in selection.
		*/
		public int? NumberOfModels
		{
			get { return this._numberOfModels; }
			set { this._numberOfModels = value; }
		}

		/**
		* Get number of objects in current response.
		*/
		public long? NumberOfObjects
		{
			get { return this._numberOfObjects; }
			set { this._numberOfObjects = value; }
		}

		/**
		* Get Tekla ID of the project.
		*/
		public string ProjectId
		{
			get { return this._projectId; }
			set { this._projectId = value; }
		}

	#endregion

	#region Object methods

		/**
		* Produce a string representation for this object
		* @returns String representation
		*/
		public override string ToString()
		{
			// Counts and project ID are left out of the text, so two events differing only in
			// those print alike.
			return base.ToString() +
				": ProjectEvent" +
				", projectEventId=" + Id +
				", eventType=" + EventType +
				", reason=" + Reason;
		}

	#endregion

	}
}
