using System;
using System.Net;

namespace Tekla.Network.Services
{
    /// <summary>
    /// Arguments used when a <see cref="IServerStatus.ProxyAuthenticationRequired"/> event is raised.
    /// </summary>
    public class ProxyAuthenticationRequiredEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyAuthenticationRequiredEventArgs" /> class.
        /// </summary>
        /// <param name="ex">The exception that shows the reason for event.</param>
        public ProxyAuthenticationRequiredEventArgs(WebException ex)
        {
            // Checks for null at construction, so handlers can always read Exception without a
            // null check.
            if (ex == null)
            {
                throw new ArgumentNullException("ex");
            }

            // The WebException, including its Response and Status, is kept so that handlers can
            // inspect the proxy's reply.
            this.Exception = ex;
        }

        /// <summary>
        /// Gets the exception that shows the reason for event.
        /// </summary>
        public WebException Exception { get; private set; }
    }
}
