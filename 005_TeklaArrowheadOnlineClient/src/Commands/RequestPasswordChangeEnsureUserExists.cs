#region Imports

using Tenduke.Commands;
using Tenduke.ObjectModel;
using Tenduke.Patterns;
using Tenduke.ServerInterface;
using Tenduke.ServerInterface.Command;
using Tenduke.Types;
using Tenduke.Utilities.Jdbc;

#endregion

namespace Tekla.ArrowheadOnline.Client.Commands
{
	/**
	 * Check, whether password change for given account is feasible, and if so, initiate
	 * password change. If the given account does not exist, ensure that it is created into
	 * the system: create database entry of type USER and then initiate password change for
	 * this account.
	 */
	[SerializableClass]
	public class RequestPasswordChangeEnsureUserExists : RequestPasswordChange
	{
		#region Construction
		
		/**
		 * Constructor.
		 */
		public RequestPasswordChangeEnsureUserExists() {}
		
		/**
		 * Constructor.
		 * @param account account associated with the new password
		 */
		public RequestPasswordChangeEnsureUserExists(Account account) : base(account) {}

		/**
		 * Constructor.
		 * @param account account associated with the new password
		 * @param responseTypes which response types are wanted
		 */
		public RequestPasswordChangeEnsureUserExists(Account account, long? responseTypes) : base(account, responseTypes) {}
	
		#endregion
	}
}
