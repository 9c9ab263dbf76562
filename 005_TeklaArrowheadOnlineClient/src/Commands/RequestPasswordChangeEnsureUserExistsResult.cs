#region Imports

using Tenduke.Commands;
using Tenduke.ObjectModel;
using Tenduke.Patterns.NameValuePair;
using Tenduke.ServerInterface.Command;
using Tenduke.Types;

#endregion

namespace Tekla.ArrowheadOnline.Client.Commands
{
  /**
   * Result of a {@link RequestPasswordChangeEnsureUserExists} command.
	 */
	[SerializableClass]
	public class RequestPasswordChangeEnsureUserExistsResult : RequestPasswordChangeResult
	{
		#region Construction
		
		/**
		 * Constructor.
		 */
		public RequestPasswordChangeEnsureUserExistsResult() : base() {}
		
		/**
		 * Constructor.
		 * @param account account associated with the new password
		 */
		public RequestPasswordChangeEnsureUserExistsResult(Account account) : base(account) {}

		/**
		 * Constructor
		 */
		public RequestPasswordChangeEnsureUserExistsResult(string resultCode, string errorMessage, string errorTechnical) : base(resultCode, errorMessage, errorTechnical) {}
		
		#endregion
	}
}
