// Stand-in for the outside client SDK (Tenduke.Client.Client): where the server is.
using System.Configuration;

namespace Tenduke.Client.Client
{
	/// <summary>
	/// Settings of the client.
	/// </summary>
	public static class ClientSettings
	{
		/// <summary>
		/// Base address of the server, such as http://127.0.0.1:8750/; taken from the appSettings key
		/// "Tenduke.ServerUrl" of the program's configuration file. With none, every command fails as
		/// with a server that cannot be reached.
		/// </summary>
		public static string ServerUrl { get; set; } = ConfigurationManager.AppSettings["Tenduke.ServerUrl"];
	}
}
