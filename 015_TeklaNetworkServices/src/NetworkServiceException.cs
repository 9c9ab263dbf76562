using System;

namespace Tekla.Network.Services
{
    /// <summary>
    /// Class that represents Network service errors.
    /// </summary>
    public class NetworkServiceException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkServiceException" /> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="technicalMessage">The message that is used at the technical support.</param>
        /// <param name="statusCode">The status code returned by the Network service.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public NetworkServiceException(string message, string technicalMessage, string statusCode, Exception innerException = null)
            : base(message, innerException)
        {
            // Nulls become empty strings, so callers can read TechnicalMessage and StatusCode
            // without null checks. The message itself goes to the base Exception unchanged.
            this.TechnicalMessage = technicalMessage ?? string.Empty;
            // StatusCode is kept as the service's text rather than parsed into a number, so any
            // code the service sends is preserved as is.
            this.StatusCode = statusCode ?? string.Empty;
        }

        /// <summary>
        /// Gets the technical message related to the error.
        /// </summary>
        public string TechnicalMessage { get; private set; }

        /// <summary>
        /// Gets the status code of the error.
        /// </summary>
        public string StatusCode { get; private set; }
    }
}
