// Stand-in for the online server that the client (005) talks to, which can't be had. It takes one command per
// POST to /command, as XML, and answers <response errorMessage=".." errorTechnical=".."><result>..</result></response>.
// It answers ping, sign-in (by password, or by the private credential a sign-in gave), registration, password
// change and reset, the latest client version, report entries, and queries (their SQL run with its parameters
// on the database). It is no licence server: it refuses every activation.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace ArrowheadOnline.Server
{
	public sealed class OnlineServer : IDisposable
	{
		private const string Schema =
			"CREATE TABLE Company (companyName TEXT NOT NULL, country TEXT);" +
			"CREATE TABLE ClientVersion (processorArchitecture TEXT NOT NULL, version TEXT NOT NULL);" +
			"CREATE TABLE Account (email TEXT PRIMARY KEY COLLATE NOCASE, password TEXT, firstName TEXT, lastName TEXT, country TEXT," +
			" marketSegment TEXT, companyName TEXT, modelingSoftware TEXT, privateCredential TEXT);" +
			"CREATE TABLE PasswordChangeRequest (email TEXT NOT NULL, token TEXT NOT NULL, requested TEXT NOT NULL);" +
			"CREATE TABLE ReportEntry (id TEXT, entryType TEXT, content TEXT NOT NULL, received TEXT NOT NULL);";

		private readonly Database _database = new Database();
		private readonly HttpListener _listener = new HttpListener();
		private readonly Thread _thread;

		/// <summary>
		/// Loads the seed file into a new database and starts listening on <paramref name="listenUrl"/>
		/// (such as http://127.0.0.1:8750/).
		/// </summary>
		public OnlineServer(string listenUrl, string seedFile)
		{
			_database.ExecuteScript(Schema);
			_database.ExecuteScript(File.ReadAllText(seedFile));
			_listener.Prefixes.Add(listenUrl);
			_listener.Start();
			_thread = new Thread(Listen) { IsBackground = true, Name = "Online server stand-in" };
			_thread.Start();
		}

		/// <summary>
		/// Runs a statement that reads on the server's database, each ? bound in turn to an argument.
		/// </summary>
		public List<KeyValuePair<string, string>[]> Select(string sql, params object[] args)
		{
			return _database.Select(sql, true, args);
		}

		public void Dispose()
		{
			_listener.Close();
			_thread.Join();
			_database.Dispose();
		}

		private void Listen()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = _listener.GetContext();
				}
				catch (Exception)
				{
					// Closed.
					return;
				}
				try
				{
					Answer(context);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine("Online server stand-in: {0}", e);
				}
			}
		}

		private void Answer(HttpListenerContext context)
		{
			if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath != "/command")
			{
				Reply(context, 404, "Not found: only POST /command is served.", null, null);
				return;
			}
			XElement command;
			try
			{
				command = XElement.Load(context.Request.InputStream);
			}
			catch (XmlException e)
			{
				Reply(context, 400, "The request is no command.", e.Message, null);
				return;
			}
			XElement result;
			try
			{
				result = Execute(command);
			}
			catch (Exception e)
			{
				Reply(context, 500, "The server failed to run the command.", e.Message, null);
				return;
			}
			if (result == null)
			{
				Reply(context, 400, "Unknown command: " + (string)command.Attribute("type"), null, null);
				return;
			}
			Reply(context, 200, null, null, result);
		}

		private static void Reply(HttpListenerContext context, int statusCode, string errorMessage, string errorTechnical, XElement result)
		{
			var response = new XElement("response", result);
			response.SetAttributeValue("errorMessage", errorMessage);
			response.SetAttributeValue("errorTechnical", errorTechnical);
			byte[] body = Encoding.UTF8.GetBytes(response.ToString(SaveOptions.DisableFormatting));
			context.Response.StatusCode = statusCode;
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		/// <summary>
		/// Runs the command; null for a command this server does not know.
		/// </summary>
		private XElement Execute(XElement command)
		{
			switch ((string)command.Attribute("type"))
			{
				case "Ping":
					return Success();
				case "Query":
					return Query(command.Element("queryDefinition"));
				case "FetchLatestAvailableClientVersion":
					return LatestClientVersion((string)command.Element("processorArchitecture"));
				case "Login":
					return Login((string)command.Element("username"), (string)command.Element("password"), (string)command.Element("privateCredential"));
				case "RegisterUser":
					return Register(command);
				case "ChangePassword":
					return ChangePassword((string)command.Element("username"), (string)command.Element("oldPassword"), (string)command.Element("newPassword"));
				case "RequestPasswordChangeEnsureUserExists":
					return RequestPasswordChange((string)command.Element("account")?.Element("email"));
				case "ActivateInstallation":
					return Failure("ActivationRefused", "This installation cannot be activated: no licence server is available.", null);
				case "SubmitReportEntry":
					return SubmitReportEntry(command.Element("reportEntry"));
				default:
					return null;
			}
		}

		private XElement Query(XElement definition)
		{
			object[] args = definition.Element("parameters")?.Elements("item").Select(item => (object)(string)item.Element("value")).ToArray() ?? new object[0];
			List<KeyValuePair<string, string>[]> rows;
			try
			{
				rows = _database.Select((string)definition.Element("sql"), true, args);
			}
			catch (InvalidOperationException e)
			{
				return Failure("QueryFailed", "The query could not be run.", e.Message);
			}
			return Success(new XElement("result", rows.Select(row => new XElement("item",
				row.Where(column => column.Value != null).Select(column => new XElement(XmlConvert.EncodeLocalName(column.Key), column.Value))))));
		}

		private XElement LatestClientVersion(string processorArchitecture)
		{
			Version latest = _database.Select("SELECT version FROM ClientVersion WHERE processorArchitecture = ?", false, processorArchitecture)
				.Select(row => Version.Parse(row[0].Value)).Max();
			return Success(new XElement("latestVersion", latest == null ? string.Empty : latest.ToString()));
		}

		private XElement Login(string username, string password, string privateCredential)
		{
			var rows = _database.Select("SELECT email, firstName, lastName, privateCredential FROM Account WHERE email = ? AND (password = ? OR privateCredential = ?)",
				false, username, password, privateCredential);
			if (rows.Count == 0)
			{
				return Failure("InvalidCredentials", "The user name or the password is wrong.", null);
			}
			string credential = rows[0][3].Value;
			if (credential == null)
			{
				credential = Guid.NewGuid().ToString("N");
				_database.Execute("UPDATE Account SET privateCredential = ? WHERE email = ?", credential, username);
			}
			return Success(
				new XElement("profile", rows[0].Take(3).Where(column => column.Value != null).Select(column => new XElement(column.Key, column.Value))),
				new XElement("privateCredential", credential));
		}

		private XElement Register(XElement command)
		{
			string[] fields = { "email", "password", "firstName", "lastName", "country", "marketSegment", "companyName", "modelingSoftware" };
			object[] values = fields.Select(field => (object)(string)command.Element(field)).ToArray();
			if (string.IsNullOrEmpty((string)values[0]) || string.IsNullOrEmpty((string)values[1]))
			{
				return Failure("InvalidRegistration", "An e-mail address and a password are needed.", null);
			}
			if (_database.Select("SELECT email FROM Account WHERE email = ?", false, values[0]).Count > 0)
			{
				return Failure("AccountExists", "An account with this e-mail address exists already.", null);
			}
			_database.Execute("INSERT INTO Account (" + string.Join(", ", fields) + ") VALUES (?, ?, ?, ?, ?, ?, ?, ?)", values);
			return Success();
		}

		private XElement ChangePassword(string username, string oldPassword, string newPassword)
		{
			if (string.IsNullOrEmpty(newPassword))
			{
				return Failure("InvalidPassword", "The new password is empty.", null);
			}
			if (_database.Execute("UPDATE Account SET password = ? WHERE email = ? AND password = ?", newPassword, username, oldPassword) == 0)
			{
				return Failure("InvalidPassword", "The old password is wrong.", null);
			}
			return Success();
		}

		/// <summary>
		/// Makes the account if there is none, and records the request; the message to the owner stands for
		/// the e-mail a real server would send.
		/// </summary>
		private XElement RequestPasswordChange(string email)
		{
			if (string.IsNullOrEmpty(email))
			{
				return Failure("InvalidAccount", "An e-mail address is needed.", null);
			}
			_database.Execute("INSERT OR IGNORE INTO Account (email) VALUES (?)", email);
			_database.Execute("INSERT INTO PasswordChangeRequest (email, token, requested) VALUES (?, ?, ?)", email, Guid.NewGuid().ToString("N"), DateTime.UtcNow.ToString("o"));
			Console.WriteLine("Online server stand-in: a message for setting a new password goes to {0}.", email);
			return Success(new XElement("account", new XElement("email", email)));
		}

		private XElement SubmitReportEntry(XElement entry)
		{
			_database.Execute("INSERT INTO ReportEntry (id, entryType, content, received) VALUES (?, ?, ?, ?)",
				(string)entry.Element("id"), (string)entry.Attribute("type"), entry.ToString(SaveOptions.DisableFormatting), DateTime.UtcNow.ToString("o"));
			return Success();
		}

		private static XElement Success(params XElement[] content)
		{
			return new XElement("result", content);
		}

		private static XElement Failure(string resultCode, string errorMessage, string errorTechnical)
		{
			return new XElement("result", new XElement("resultCode", resultCode), new XElement("errorMessage", errorMessage),
				errorTechnical == null ? null : new XElement("errorTechnical", errorTechnical));
		}
	}
}
