// Stand-in for the outside client SDK (Tenduke.Patterns): a server response and the result of its operation.
using Tenduke.Types;

namespace Tenduke.Patterns
{
	/// <summary>
	/// Outcome of one operation on the server; an empty <see cref="ResultCode"/> means success.
	/// </summary>
	[SerializableClass]
	public class OperationResult
	{
		[SerializableField("resultCode")]
		private string _resultCode;

		[SerializableField("errorMessage")]
		private string _errorMessage;

		[SerializableField("errorTechnical")]
		private string _errorTechnical;

		public OperationResult() {}

		public OperationResult(string resultCode) : this(resultCode, null, null) {}

		public OperationResult(string resultCode, string errorMessage, string errorTechnical)
		{
			_resultCode = resultCode;
			_errorMessage = errorMessage;
			_errorTechnical = errorTechnical;
		}

		public OperationResult(OperationResult copy) : this(copy.ResultCode, copy.ErrorMessage, copy.ErrorTechnical) {}

		public string ResultCode { get { return _resultCode; } }

		public string ErrorMessage { get { return _errorMessage; } }

		public string ErrorTechnical { get { return _errorTechnical; } }
	}

	/// <summary>
	/// Answer of the server to one command: the HTTP status of the request and the operation's result.
	/// </summary>
	public class Response
	{
		public Response(string statusCode, string errorMessage, string errorTechnical, OperationResult operationResult)
		{
			StatusCode = statusCode;
			ErrorMessage = errorMessage;
			ErrorTechnical = errorTechnical;
			OperationResult = operationResult;
		}

		public string StatusCode { get; private set; }

		public string ErrorMessage { get; private set; }

		public string ErrorTechnical { get; private set; }

		/// <summary>
		/// Never null when the request succeeded.
		/// </summary>
		public OperationResult OperationResult { get; private set; }

		public bool IsRequestSuccessful()
		{
			return StatusCode == "200";
		}

		public bool IsOperationSuccessful()
		{
			return OperationResult != null && string.IsNullOrEmpty(OperationResult.ResultCode);
		}
	}
}

// Namespaces named by using lines of the online client, none of whose members it calls: a namespace is
// only known to the compiler through a type in it.
namespace Tenduke.Patterns.Transaction
{
	internal static class NamespaceMarker {}
}

namespace Tenduke.Patterns.NameValuePair
{
	internal static class NamespaceMarker {}
}
