// Stand-in for the outside client SDK (Tenduke.ServerInterface.Command): the commands the online client sends,
// their results, and the HTTP exchange with the server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Tenduke.Client.Client;
using Tenduke.ObjectModel;
using Tenduke.Patterns;
using Tenduke.Patterns.DataProvider;
using Tenduke.Types;

namespace Tenduke.ServerInterface.Command
{
	/// <summary>
	/// Asks the server whether it answers.
	/// </summary>
	[SerializableClass]
	public class Ping : Tenduke.Commands.Command
	{
		[SerializableField("pingData")]
		private string _pingData;

		public Ping(string pingData)
		{
			_pingData = pingData;
		}
	}

	/// <summary>
	/// Runs <see cref="QueryDefinition"/> on the server.
	/// </summary>
	[SerializableClass]
	public class Query<T> : Tenduke.Commands.Command
	{
		[SerializableField("queryDefinition")]
		private QueryDefinition<T> _queryDefinition;

		public QueryDefinition<T> QueryDefinition
		{
			get { return _queryDefinition; }
			set { _queryDefinition = value; }
		}
	}

	/// <summary>
	/// The rows a <see cref="Query{T}"/> found.
	/// </summary>
	[SerializableClass]
	public class QueryResult<T> : OperationResult
	{
		[SerializableField("result")]
		private List<T> _result;

		public QueryResult() {}

		public IList<T> Result { get { return _result; } }
	}

	/// <summary>
	/// Starts a change of the password of an account: the server sends its owner a message.
	/// </summary>
	[SerializableClass]
	public class RequestPasswordChange : Tenduke.Commands.Command
	{
		[SerializableField("account")]
		private Account _account;

		[SerializableField("responseTypes")]
		private long? _responseTypes;

		public RequestPasswordChange() {}

		public RequestPasswordChange(Account account) : this(account, null) {}

		public RequestPasswordChange(Account account, long? responseTypes)
		{
			_account = account;
			_responseTypes = responseTypes;
		}
	}

	/// <summary>
	/// Result of a <see cref="RequestPasswordChange"/>: the account concerned.
	/// </summary>
	[SerializableClass]
	public class RequestPasswordChangeResult : OperationResult
	{
		[SerializableField("account")]
		private Account _account;

		public RequestPasswordChangeResult() {}

		public RequestPasswordChangeResult(Account account)
		{
			_account = account;
		}

		public RequestPasswordChangeResult(string resultCode, string errorMessage, string errorTechnical) : base(resultCode, errorMessage, errorTechnical) {}
	}

	/// <summary>
	/// Sends commands to the server at <see cref="ClientSettings.ServerUrl"/> over HTTP. A server that
	/// cannot be reached throws <see cref="EndpointNotFoundException"/>, a request that times out
	/// <see cref="TimeoutException"/>, any other failed exchange <see cref="CommunicationException"/>; an
	/// HTTP error status is returned as the response's status code.
	/// </summary>
	public class ServerCommands
	{
		public Response ExecuteCommand(Tenduke.Commands.Command command)
		{
			if (string.IsNullOrEmpty(ClientSettings.ServerUrl))
			{
				throw new EndpointNotFoundException("No server address is set (appSettings key Tenduke.ServerUrl).");
			}

			byte[] body = Encoding.UTF8.GetBytes(Serializer.Write("command", command, 0).ToString(SaveOptions.DisableFormatting));
			var request = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(ClientSettings.ServerUrl), "command"));
			request.Method = "POST";
			request.ContentType = "text/xml; charset=utf-8";
			try
			{
				using (Stream stream = request.GetRequestStream())
				{
					stream.Write(body, 0, body.Length);
				}
				using (var response = (HttpWebResponse)request.GetResponse())
				{
					return ReadResponse(response, command.GetType());
				}
			}
			catch (WebException e)
			{
				var response = e.Response as HttpWebResponse;
				if (e.Status == WebExceptionStatus.ProtocolError && response != null && response.StatusCode != HttpStatusCode.ProxyAuthenticationRequired)
				{
					using (response)
					{
						return ReadResponse(response, command.GetType());
					}
				}
				if (e.Status == WebExceptionStatus.Timeout)
				{
					throw new TimeoutException(e.Message, e);
				}
				if (e.Status == WebExceptionStatus.ConnectFailure || e.Status == WebExceptionStatus.NameResolutionFailure
					|| e.Status == WebExceptionStatus.ProxyNameResolutionFailure || e.Status == WebExceptionStatus.ProtocolError)
				{
					throw new EndpointNotFoundException(e.Message, e);
				}
				throw new CommunicationException(e.Message, e);
			}
		}

		/// <summary>
		/// Reads the server's answer, &lt;response errorMessage=".." errorTechnical=".."&gt;&lt;result&gt;..&lt;/result&gt;&lt;/response&gt;,
		/// its result into the command's result class.
		/// </summary>
		private static Response ReadResponse(HttpWebResponse response, Type commandType)
		{
			string statusCode = ((int)response.StatusCode).ToString(CultureInfo.InvariantCulture);
			XElement body;
			try
			{
				using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
				{
					body = XElement.Parse(reader.ReadToEnd());
				}
			}
			catch (XmlException)
			{
				return new Response(statusCode, response.StatusDescription, null, null);
			}
			XElement result = body.Element("result");
			var operationResult = result != null ? (OperationResult)Serializer.Read(result, ResultType(commandType)) : null;
			if (operationResult == null && statusCode == "200")
			{
				operationResult = new OperationResult();
			}
			return new Response(statusCode, (string)body.Attribute("errorMessage"), (string)body.Attribute("errorTechnical"), operationResult);
		}

		/// <summary>
		/// The class named like the command (or its nearest base) plus "Result", else <see cref="OperationResult"/>.
		/// </summary>
		private static Type ResultType(Type commandType)
		{
			for (Type type = commandType; type != null; type = type.BaseType)
			{
				Type definition = type.IsGenericType ? type.GetGenericTypeDefinition() : type;
				int tick = definition.FullName.IndexOf('`');
				string name = tick < 0 ? definition.FullName + "Result" : definition.FullName.Insert(tick, "Result");
				Type result = definition.Assembly.GetType(name);
				if (result != null && typeof(OperationResult).IsAssignableFrom(result))
				{
					return result.IsGenericTypeDefinition ? result.MakeGenericType(type.GetGenericArguments()) : result;
				}
			}
			return typeof(OperationResult);
		}
	}
}
