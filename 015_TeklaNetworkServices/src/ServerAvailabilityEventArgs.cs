using System;

namespace Tekla.Network.Services
{
    /// <summary>
    /// EventArgs used when <see cref="IServerStatus.ServerAvailabilityChanged"/> event is raised.
    /// </summary>
    public class ServerAvailabilityEventArgs : EventArgs
    {
        ///<summary>
        /// The event to indicate that server is available.
        ///</summary>
        public static readonly ServerAvailabilityEventArgs Available = new ServerAvailabilityEventArgs(true);

        ///<summary>
        /// The event to indicate that server is not available.
        ///</summary>
        public static readonly ServerAvailabilityEventArgs NotAvailable = new ServerAvailabilityEventArgs(false);

        /// <summary>
        /// The constructor is private, so the only instances are the shared Available and
        /// NotAvailable values. Handlers can compare against those two instances directly.
        /// </summary>
        private ServerAvailabilityEventArgs(bool isAvailable)
        {
            this.IsAvailable = isAvailable;
        }

        ///<summary>
        /// The flag to indicate if server is available.
        ///</summary>
        public bool IsAvailable { get; private set; }
    }
}
