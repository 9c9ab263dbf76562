// Stand-in for the outside client SDK (Tenduke.ObjectModel): the objects the server hands out.
using Tenduke.Types;

namespace Tenduke.ObjectModel
{
	/// <summary>
	/// A sign-in account, known by its e-mail address.
	/// </summary>
	[SerializableClass]
	public class Account
	{
		[SerializableField("email", 256)]
		private string _email;

		public string Email { get { return _email; } set { _email = value; } }
	}

	/// <summary>
	/// The profile of a signed-in user.
	/// </summary>
	[SerializableClass]
	public class Profile
	{
		[SerializableField("email", 256)]
		private string _email;

		[SerializableField("firstName", 256)]
		private string _firstName;

		[SerializableField("lastName", 256)]
		private string _lastName;

		public string Email { get { return _email; } set { _email = value; } }

		public string FirstName { get { return _firstName; } set { _firstName = value; } }

		public string LastName { get { return _lastName; } set { _lastName = value; } }
	}

	/// <summary>
	/// A row of the server's Company table; columns a query did not select stay null.
	/// </summary>
	[SerializableClass]
	public class Company
	{
		[SerializableField("companyName")]
		private string _companyName;

		[SerializableField("country")]
		private string _country;

		public string CompanyName { get { return _companyName; } }

		public string Country { get { return _country; } }
	}
}
