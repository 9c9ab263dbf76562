/*
 * Holds a serializable client-session report entry: an event type and an optional reason, with the
 * session id passed to the base EndUserReportEntry. Every overload except the parameterless one
 * chains to the three-argument constructor, filling any missing session id, event type or reason
 * with null.
 */
#region Imports

using System;
using Tenduke.Types;

#endregion

namespace Tekla.ArrowheadOnline.Client.ReportEntry
{
	[SerializableClass]
	public class ClientSessionEvent : Tenduke.Diagnostics.EndUserReportEntry
	{
		
	#region Fields

		[SerializableField("reason", 256)]
		private string _reason = null;

		/**
		* Client session start type.
		*/
		[SerializableField("eventType")]
		private ClientSessionEventType? _eventType = ClientSessionEventType.Undefined;

	#endregion

	#region Construction

		/**
		* Constructor.
		*/
		public ClientSessionEvent() {}

		/**
		* Constructor.
		*/
		public ClientSessionEvent(string clientSessionId) : this(clientSessionId, null) {}

		/**
		* Constructor.
		*/
		public ClientSessionEvent(ClientSessionEventType? eventType) : this(null, eventType, null) {}
		
		/**
		* Constructor.
		*/
		public ClientSessionEvent(string clientSessionId, ClientSessionEventType? eventType) : this(clientSessionId, eventType, null) {}
		
		/**
		* Constructor.
		*/
		public ClientSessionEvent(ClientSessionEventType? eventType, string reason) : this(null, eventType, reason) {}
		
		/**
		* Constructor.
		*/
		public ClientSessionEvent(string clientSessionId, ClientSessionEventType? eventType, string reason) : base(clientSessionId)
		{
			// These assignments replace the field initializers. For example, new
			// ClientSessionEvent("s1") chains with a null event type, so EventType ends up null
			// rather than Undefined. Only the parameterless constructor keeps Undefined.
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
		public ClientSessionEventType? EventType
		{
			get { return this._eventType; }
			set { this._eventType = value; }
		}

	#endregion

	#region Object methods

		/**
		* Produce a string representation for this object
		* @returns String representation
		*/
		public override string ToString()
		{
			// Id comes from the base entry and is labelled sessionEventId here. A null EventType
			// or Reason prints as empty text after its label.
			return base.ToString() +
				": ClientSessionEvent" +
				", sessionEventId=" + Id +
				", eventType=" + EventType +
				", reason=" + Reason;
		}

	#endregion

	}
}
