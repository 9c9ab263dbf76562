using System;
using System.ComponentModel;
using Tenduke.ObjectModel;

namespace Tekla.Network.Services
{
    /// <summary>
    /// Arguments used when an operation of <see cref="IAuthentication" /> is completed.
    /// </summary>
    public class AuthenticationCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationCompletedEventArgs" /> class.
        /// </summary>
        /// <param name="profile">The <see cref="Profile" /> of the authenticated user.</param>
        /// <param name="error">An error that might have occurred.</param>
        /// <param name="cancelled">true to indicate that operation was cancelled; false, otherwise.</param>
        /// <param name="userState">The optional userstate that can be used for identifying the operation.</param>
        public AuthenticationCompletedEventArgs(Profile profile, Exception error, bool cancelled, object userState = null)
            : base(error, cancelled, userState)
        {
            // Profile may be null, for example when Error is set or the operation was cancelled.
            // Check Error and Cancelled before using it.
            this.Profile = profile;
        }

        /// <summary>
        /// Gets the <see cref="Profile" /> of the authenticated user.
        /// </summary>
        public Profile Profile { get; private set; }
    }
}
