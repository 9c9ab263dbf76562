/*
 * Holds the owner history of an IFC 2x3 entity: its owning user and application, state, change
 * action, creation date and optional last-modified date. The constructor fixes every value once
 * and read-only properties expose them.
 */
using System;

namespace Tekla.ModelSharingFoundation.Data
{
	public class Ifc2X3OwnerHistory
	{
		private readonly Ifc2X3Application _application;
		private readonly DateTime _creationDate;
		/// <summary>
		/// Nullable so that "no modification recorded" can be expressed; CreationDate, by contrast,
		/// always carries a value.
		/// </summary>
		private readonly DateTime? _lastModifiedDate;
		private readonly Ifc2X3OwnerHistoryChangeAction _ifc2X3OwnerHistoryChangeAction;
		private readonly Ifc2X3PersonAndOrganization _personAndOrganization;
		private readonly Ifc2X3OwnerHistoryState _state;

		/// <summary>
		/// Arguments are stored without validation. The parameter order (person, application,
		/// state, action, dates) differs from the field order above, so callers must follow this
		/// signature.
		/// </summary>
		public Ifc2X3OwnerHistory(Ifc2X3PersonAndOrganization personAndOrganization, Ifc2X3Application application,
								  Ifc2X3OwnerHistoryState state, Ifc2X3OwnerHistoryChangeAction ifc2X3OwnerHistoryChangeAction, DateTime creationDate, DateTime? lastModifiedDate)
		{
			_personAndOrganization = personAndOrganization;
			_application = application;
			_state = state;
			_ifc2X3OwnerHistoryChangeAction = ifc2X3OwnerHistoryChangeAction;
			_creationDate = creationDate;
			_lastModifiedDate = lastModifiedDate;
		}

		public Ifc2X3PersonAndOrganization OwningUser
		{
			get { return _personAndOrganization; }
		}

		public Ifc2X3Application OwningApplication
		{
			get { return _application; }
		}
		public Ifc2X3OwnerHistoryState State
		{
			get { return _state; }
		}
		public Ifc2X3OwnerHistoryChangeAction ChangeAction
		{
			get { return _ifc2X3OwnerHistoryChangeAction; }
		}
		public DateTime CreationDate
		{
			get { return _creationDate; }
		}
		public DateTime? LastModifiedDate
		{
			get { return _lastModifiedDate; }
		}
	}
}
