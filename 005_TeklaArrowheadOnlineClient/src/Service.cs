#region Imports


using Tenduke.Client.Client;
using Tenduke.Patterns;
using Tenduke.Patterns.Transaction;
using Tenduke.ObjectModel;
using Tenduke.Utilities.Jdbc;

using Tekla.ArrowheadOnline.Client.Commands;

#endregion


namespace Tekla.ArrowheadOnline.Client
{
  /**
   * Service API provides the execution of Arrowhead Online Desktop commands.
   */
  public sealed class Service
  {
    #region Construction

    /**
     * Constructor.
     */
    private Service() {}
		
		#endregion
		
		#region Service commands
		
		#region Ping
    
		/**
		 * Ping server to determine current connectivity status.
		 * @return server response
		 */
		public static Response Ping()
		{
			// Same as Ping(string) with no ping data.
			return Ping(null);
		}
    
		/**
		 * Ping server to determine current connectivity status.
		 * @return server response
		 */
		public static Response Ping(string pingData)
		{
			// A fresh ServerCommands is created per call and no connection state is kept, so each
			// ping reports the connectivity at that moment.
			Tenduke.ServerInterface.Command.Ping command = new Tenduke.ServerInterface.Command.Ping(pingData);
			return new Tenduke.ServerInterface.Command.ServerCommands().ExecuteCommand(command);
		}

		#endregion
		
		#endregion

	}
}
