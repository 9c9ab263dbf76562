using System;
using System.Threading;

namespace Tekla.Network.Services
{
    /// <summary>
    /// Interface for server status.
    /// </summary>
    public interface IServerStatus
    {
        ///<summary>
        /// Is set to true if server is available.
        ///</summary>
        bool IsServerAvailable { get; }

        ///<summary>
        /// Gets or sets the synchronizationContext. Server availability events are raised in this context. <see cref="SynchronizationContext"/>
        ///</summary>
        SynchronizationContext SynchronizationContext { get; set; }

        /// <summary>
        /// Event triggered when server availability changes.
        /// </summary>
        event EventHandler<ServerAvailabilityEventArgs> ServerAvailabilityChanged;

        /// <summary>
        /// Event that is raised when the proxy gives an authentication error.
        /// </summary>
        event EventHandler<ProxyAuthenticationRequiredEventArgs> ProxyAuthenticationRequired;
    }
}
