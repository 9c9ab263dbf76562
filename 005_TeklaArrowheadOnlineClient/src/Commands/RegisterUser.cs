#region Imports

using Tenduke.Commands;
using Tenduke.Types;

#endregion

namespace Tekla.ArrowheadOnline.Client.Commands
{
	/**
	 * Register a new user.
	 */
	[SerializableClass]
	public class RegisterUser : Command
	{
		[SerializableField("email", 256)]
		private string _email = null;

		[SerializableField("password", 256)]
		private string _password = null;

		[SerializableField("firstName", 256)]
		private string _firstName = null;

		[SerializableField("lastName", 256)]
		private string _lastName = null;

		[SerializableField("country", 2)]
		private string _country = null;

		[SerializableField("marketSegment", 256)]
		private string _marketSegment = null;

		[SerializableField("companyName", 256)]
		private string _companyName = null;

		[SerializableField("modelingSoftware", 256)]
		private string _modelingSoftware = null;

		/**
		 * Constructor.
		 * @param country two-letter ISO code of the country
		 */
		public RegisterUser(string email, string password, string firstName, string lastName, string country, string marketSegment, string companyName, string modelingSoftware)
		{
			_email = email;
			_password = password;
			_firstName = firstName;
			_lastName = lastName;
			_country = country;
			_marketSegment = marketSegment;
			_companyName = companyName;
			_modelingSoftware = modelingSoftware;
		}
	}
}
