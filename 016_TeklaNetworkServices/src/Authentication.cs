namespace Tekla.Network.Services
{
    #region References

    using System;
    using System.ComponentModel.Composition;
    using System.ServiceModel;
    using Tenduke.ObjectModel;
    using Tenduke.Patterns;
    using Tekla.ArrowheadOnline.Client;

    #endregion

    /// <summary>
    /// Implements <see cref="IAuthentication"/> contract for login and switch user.
    /// </summary>
    [Export(typeof(IAuthentication))]
    internal sealed class Authentication : NetworkService, IAuthentication
    {
        /// <summary>
        /// Synchronously begins a user session.
        /// <para>Sets <see cref="User.LoggedInProfile"/>.</para>
        /// <para>Stores user profile and activates offline access, if <paramref name="storeCredentials"/> is set to <b>true</b>.</para>
        /// </summary>
        /// <param name="username">The username of the user e.g. email address.</param>
        /// <param name="password">The password of the user.</param>
        /// <param name="storeCredentials">
        /// <b>true</b> to store the credentials and enable offline access; <b>false</b> otherwise
        /// </param>
        /// <returns>The logged in user profile.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="username"/> is <b>null</b>.</exception>
        /// <exception cref="InvalidOperationException">User already logged in.</exception>
        public Profile BeginSession(String username, String password, Boolean storeCredentials = true)
        {
            if (String.IsNullOrEmpty(username)) { throw new ArgumentNullException("username"); }
            // A session can only begin when no user is logged in. Use SwitchUser to change an
            // active session.
            if (User.LoggedInProfile != null) { throw new InvalidOperationException("User already logged in"); }

            Call(() => User.Login(username, password, storeCredentials));            
            // The profile is read back from the User state set by Login, not taken from the call's
            // result.
            return User.LoggedInProfile;
        }

        /// <summary>
        /// Asynchronously begins a user session.
        /// <para>Sets <see cref="User.LoggedInProfile"/>.</para>
        /// <para>Stores user profile and activates offline access, if <paramref name="storeCredentials"/> is set to <b>true</b>.</para>
        /// </summary>
        /// <param name="username">The username of the user e.g. email address.</param>
        /// <param name="password">The password of the user.</param>
        /// <param name="storeCredentials">
        /// <b>true</b> to store the credentials and enable offline access; <b>false</b> otherwise
        /// </param>
        /// <exception cref="ArgumentNullException"><paramref name="username"/> is <b>null</b>.</exception>
        /// <exception cref="InvalidOperationException">User already logged in.</exception>
        public void BeginSessionAsync(String username, String password, Boolean storeCredentials = true)
        {
            // The checks are repeated here so that invalid calls throw on the caller's thread, not
            // only inside the background task. BeginSession checks again when the task runs.
            if (String.IsNullOrEmpty(username)) { throw new ArgumentNullException("username"); }
            if (User.LoggedInProfile != null) { throw new InvalidOperationException("User already logged in"); }

            var task = Async.Run(() => BeginSession(username, password, storeCredentials));
            Async.Await(task, t => AuthenticationCompleted.Raise(this, new AuthenticationCompletedEventArgs(t.Exception == null ? t.Result : null, t.Exception, t.IsCanceled, null)));
        }

        /// <summary>
        /// Synchronously continues an already ongoing session.
        /// <para>Sets <see cref="User.LoggedInProfile"/>.</para>
        /// </summary>
        public Profile ContinueSession()
        {
            // With no stored profile there is nothing to resume or fall back to, so null is
            // returned without contacting the server.
            if (User.StoredProfile == null) { return null; }            

            // If we get a TimeoutException or CommunicationException, it just means we use the stored user profile.
            try
            {
                Call(User.ContinueSession);                
            }
            catch (TimeoutException tex)
            {
                DebugOutput.WriteLine(this, "Stored user profile will be used to continue session: {0}", tex.Message);
            }
            catch (CommunicationException cex)
            {
                DebugOutput.WriteLine(this, "Stored user profile will be used to continue session: {0}", cex.Message);
            }
            // A timeout or communication failure leaves LoggedInProfile unset, so the stored
            // profile is returned as an offline fallback. Other exceptions from Call still
            // propagate.
            return User.LoggedInProfile ?? User.StoredProfile; // If exception raised by ContinueSession method, it means the user profile is stored and offline accessible.
        }

        /// <summary>
        /// Asynchronously continues a user session.
        /// <para>Sets <see cref="User.LoggedInProfile"/>.</para>
        /// </summary>
        public void ContinueSessionAsync()
        {
            var task = Async.Run(() => ContinueSession());
            // Errors are always passed as null here, unlike the other async methods, so a faulted
            // resume reaches handlers as a null profile with no exception.
            Async.Await(task, t => AuthenticationCompleted.Raise(this, new AuthenticationCompletedEventArgs(t.Exception == null ? t.Result : null, null, t.IsCanceled, null)));            
        }

        /// <summary>
        /// Synchronously switches users.
        /// <para>Sets <see cref="User.LoggedInProfile"/>.</para>
        /// <para>Stores user profile and activates offline access, if <paramref name="storeCredentials"/> is set to <b>true</b>.</para>
        /// </summary>
        /// <param name="username">The username of the user e.g. email address.</param>
        /// <param name="password">The password of the user.</param>
        /// <param name="storeCredentials">
        /// <b>true</b> to store the credentials and enable offline access; <b>false</b> otherwise
        /// </param>
        /// <returns>The logged in user profile.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="username"/> is <b>null</b>.</exception>
        /// <exception cref="InvalidOperationException">User must be logged in.</exception>
        public Profile SwitchUser(String username, String password, Boolean storeCredentials = true)
        {
            if (String.IsNullOrEmpty(username)) { throw new ArgumentNullException("username"); }
            // Switching needs an existing session. This is the opposite precondition to
            // BeginSession.
            if (User.LoggedInProfile == null) { throw new InvalidOperationException("User should be already logged in before switching.");}

            Call(() => User.SwitchUser(username, password, storeCredentials));
            return User.LoggedInProfile;
        }

        /// <summary>
        /// Asynchronously switches user.
        /// <para>Sets <see cref="User.LoggedInProfile"/>.</para>
        /// <para>Stores user profile and activates offline access, if <paramref name="storeCredentials"/> is set to <b>true</b>.</para>
        /// </summary>
        /// <param name="username">The username of the user e.g. email address.</param>
        /// <param name="password">The password of the user.</param>
        /// <param name="storeCredentials">
        /// <b>true</b> to store the credentials and enable offline access; <b>false</b> otherwise
        /// </param>
        /// <exception cref="ArgumentNullException"><paramref name="username"/> is <b>null</b>.</exception>
        /// <exception cref="InvalidOperationException">User must be logged in.</exception>
        public void SwitchUserAsync(String username, String password, Boolean storeCredentials = true)
        {
            // The precondition is checked synchronously so the caller gets the exception directly.
            // SwitchUser repeats the check inside the task.
            if (String.IsNullOrEmpty(username)) { throw new ArgumentNullException("username"); }
            if (User.LoggedInProfile == null) { throw new InvalidOperationException("User should be already logged in before switching."); }

            var task = Async.Run(() => SwitchUser(username, password, storeCredentials));
            Async.Await(task, t => AuthenticationCompleted.Raise(this, new AuthenticationCompletedEventArgs(t.Exception == null ? t.Result : null, t.Exception, t.IsCanceled, null)));
        }

        /// <summary>
        /// Occurs when authentication is completed.
        /// </summary>
        public event EventHandler<AuthenticationCompletedEventArgs> AuthenticationCompleted;       
    }
}
