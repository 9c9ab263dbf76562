using System;
using System.ComponentModel;

namespace Tekla.Network.Services
{
    /// <summary>
    /// Arguments used when a <see cref="M:ApplicationDeployment.CheckForUpdateAsync()" /> operation is completed.
    /// </summary>
    public class CheckForUpdateCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CheckForUpdateCompletedEventArgs" /> class.
        /// </summary>
        /// <param name="version">The available version or empty string if there is no new version available.</param>
        /// <param name="error">An error that might have occurred.</param>
        /// <param name="cancelled">true to indicate that operation was cancelled; false, otherwise.</param>
        /// <param name="userState">The optional userstate that can be used for identifying the operation.</param>
        public CheckForUpdateCompletedEventArgs(string version, Exception error, bool cancelled, object userState = null)
            : base(error, cancelled, userState)
        {
            // A null version is stored as empty, and empty means no newer version is available.
            // Check for an empty string rather than null.
            this.AvailableVersion = version ?? string.Empty;
        }

        /// <summary>
        /// Gets the available version or empty string if there is no new version.
        /// </summary>
        public string AvailableVersion { get; private set; }
    }
}
