#region Imports

using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

using Tenduke.Patterns;
using Tenduke.ServerInterface.Command;

using Tekla.ArrowheadOnline.Client.Commands;

#endregion

namespace Tekla.ArrowheadOnline.Client
{
	/**
	 * Functions for this installation of the client: its ID, updates and activation.
	 */
	public static class Installation
	{
		#region Fields

		private const string ActivationKey = "ActivationKey";

		/**
		 * Public key of the licence server; an activation key is its signature (RSA, SHA-256) of the
		 * installation ID.
		 */
		private const string LicenceServerPublicKey = "<RSAKeyValue><Modulus>j+ZQO7K+TuiGgWoFDsmwPrVdGW47gnirHq1cWkU9AelXj9MenHMlNC10nE3geMfSTA+QhkGQTJuClj/RO6JiyPZMB9pMBdOo2YGrFblY8SEQInQUO6K35IYKLXz6pj29x9MxYVnFHA548nJYUgFqnXz8Hz3SVaoVhDbEKH3fgYuFD3p6KHoon+BgyHh4myABs6dTdEOAPrcDVKjpngV12Krp59cPwo9wBvyX/ZMODyBRCvU2PyI5dFtkIImuXsVm9C8JlchQ+gxIDu+MLOBVNKh2ewlleFVoqSzq/XbP/GDuc9B7bhGs/F2osUG5UHntn/Ft/MCch+vU6BmMAAsidw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

		#endregion

		#region Properties

		/**
		 * Whether the stored activation key is the licence server's signature of this installation's ID.
		 */
		public static bool Activated
		{
			get
			{
				string activationKey = ClientConfiguration.GetValue(ActivationKey);
				if (string.IsNullOrEmpty(activationKey))
				{
					return false;
				}
				try
				{
					using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
					{
						rsa.FromXmlString(LicenceServerPublicKey);
						return rsa.VerifyData(Encoding.UTF8.GetBytes(ComputeInstallationId()), "SHA256", Convert.FromBase64String(activationKey));
					}
				}
				catch (FormatException)
				{
					return false;
				}
				catch (CryptographicException)
				{
					return false;
				}
			}
		}

		/**
		 * Data kept for the time before activation; null when never set.
		 */
		public static string ActivationRequiredData
		{
			get { return ClientConfiguration.GetValue("ActivationRequiredData"); }
			set { ClientConfiguration.SetValue("ActivationRequiredData", value); }
		}

		#endregion

		#region Methods

		/**
		 * Compute the ID of this installation from the names of the computer and of its user.
		 * @return the ID as a GUID string
		 */
		public static string ComputeInstallationId()
		{
			using (SHA256 sha = SHA256.Create())
			{
				byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "\n" + Environment.UserName));
				return new Guid(hash.Take(16).ToArray()).ToString();
			}
		}

		/**
		 * Ask the server for the latest client version for this processor architecture.
		 * @return server response, its result a FetchLatestAvailableClientVersionResult
		 */
		public static Response FetchLatestAvailableClientVersion()
		{
			FetchLatestAvailableClientVersion command = new FetchLatestAvailableClientVersion();
			command.ProcessorArchitecture = Environment.Is64BitProcess ? "amd64" : "i386";
			return new ServerCommands().ExecuteCommand(command);
		}

		/**
		 * Ask the licence server to activate this installation; the activation key it returns is stored.
		 * @return server response
		 */
		public static Response Activate()
		{
			Response response = new ServerCommands().ExecuteCommand(new ActivateInstallation(ComputeInstallationId()));
			ActivateInstallationResult result = response.OperationResult as ActivateInstallationResult;
			if (response.IsRequestSuccessful() && response.IsOperationSuccessful() && result != null)
			{
				ClientConfiguration.SetValue(ActivationKey, result.ActivationKey);
			}
			return response;
		}

		#endregion
	}
}
