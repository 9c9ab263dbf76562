#region Imports

using System;
using Tenduke.Types;

#endregion

namespace Tekla.ArrowheadOnline.Client.ReportEntry
{
	/// <summary>
	/// Usage event about a single model, serialized as an end-user report entry; unset nullable
	/// fields stay null.
	/// </summary>
	[SerializableClass]
	public class ModelEvent : Tenduke.Diagnostics.EndUserReportEntry
	{

	#region Fields

		/// <summary>
		/// Serialized as "reason" with a length of 256 given to the serializer; values of any
		/// length are stored as given.
		/// </summary>
		[SerializableField("reason", 256)]
		private string _reason = null;

		/**
		* Model event type.
		*/
		[SerializableField("eventType")]
		private ModelEventType? _eventType = ModelEventType.Undefined;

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

		/**
		* Is the model shared or a common model?
		*/
		[SerializableField("specialModel")]
		private bool? _specialModel = null;

	#endregion

	#region Construction

		/**
		* Constructor.
		*/
		public ModelEvent() {}

		/**
		* Constructor.
		*/
		public ModelEvent(string sessionId) : this(sessionId, null) {}

		/**
		* Constructor.
		*/
		public ModelEvent(ModelEventType? eventType) : this(null, eventType, null) {}

		/**
		* Constructor.
		*/
		public ModelEvent(string sessionId, ModelEventType? eventType) : this(sessionId, eventType, null) {}

		/**
		* Constructor.
		*/
		public ModelEvent(ModelEventType? eventType, string reason) : this(null, eventType, reason) {}

		/**
		* Constructor.
		*/
		public ModelEvent(string sessionId, ModelEventType? eventType, string reason) : base(sessionId)
		{
			// Replaces the Undefined default; a null event type stays null.
			this._eventType = eventType;
			this._reason = reason;
		}

	#endregion

	#region Properties

		/**
		* Get reason, if connection issue
		*/
		public string Reason
		{
			get { return this._reason; }
			set { this._reason = value; }
		}

		/**
		* Get event type.
		*/
		public ModelEventType? EventType
		{
			get { return this._eventType; }
			set { this._eventType = value; }
		}

		/**
		* Get number of objects in model.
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

		/**
		* Get specialModel flag.
		*/
		public bool? SpecialModel
		{
			// Nullable so that "not reported" stays distinct from false.
			get { return _specialModel; }
			set { this._specialModel = value; }
		}

	#endregion

	#region Object methods

		/**
		* Produce a string representation for this object
		* @returns String representation
		*/
		public override string ToString()
		{
			// Object count, project ID and the special-model flag are not included in this text.
			return base.ToString() +
				": ModelEvent" +
				", modelEventId=" + Id +
				", eventType=" + EventType +
				", reason=" + Reason;
		}

	#endregion

	}
}
