using System;
using Tenduke.ObjectModel;

namespace Tekla.Network.Services
{
    /// <summary>
    /// Interface for classes implementing authentication operations.
    /// </summary>
    public interface IAuthentication
    {
        /// <summary>
        /// <para>This method blocks the calling thread unlike most other methods. Even if you call this method asynchronously, it will still block until it is completed. If you wish to implement asynchronous
        /// authentication, you should use the <see cref="M:ControlledAuthentication.BeginSessionAsync(string, string, bool)" /> -method instead that provides an adequate way to implement asynchronous authentication.</para>
        /// <para>First you should always call the <see cref="M:ControlledAuthentication.ContinueSession()" /> method, if user logs in, this
        /// will continue the already active session.If session already exists this method call will throw an exception. If username and password credentials are given then current
        /// session will be logged out and logged to the given users account. </para>
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">An unencrypted password.</param>
        /// <param name="storeCredentials">If set to true then these credentials will be stored and use the next time an user is required to login.</param>
        /// <returns>The <see cref="Profile" /> of the user that is logged in.</returns>
        Profile BeginSession(string username, string password, bool storeCredentials = true);

        /// <summary>
        /// <para>Starts a session asynchronously.</para>
        /// <para>This method doesn't block the calling thread. The result of the operation is communicated using the <c>AuthenticationCompleted</c> event.</para>
        /// <para>First you should always call the <see cref="M:ControlledAuthentication.ContinueSession()" /> method, if user logs in, this
        /// will continue the already active session.If session already exists this method call will throw an exception. If username and password credentials are given then current
        /// session will be logged out and logged to the given users account. </para>
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">An unencrypted password.</param>
        /// <param name="storeCredentials">If set to true then these credentials will be stored and use the next time an user is required to login.</param>
        void BeginSessionAsync(string username, string password, bool storeCredentials = true);

        /// <summary>
        /// <para>All services and other means of accessing Network server will ask user to log in if they are not logged in.</para>
        /// <para>If user is logged in you can use this method to continue existing session.</para>
        /// <para>This method blocks the calling thread unlike most other methods. Even if you call this method asynchronously, it will still block until it is completed. If you wish to do asynchronous
        /// authentication, use <see cref="M:ControlledAuthentication.ContinueSessionAsync()" /> method instead.</para>
        /// </summary>
        /// <returns>The <see cref="Profile" /> of the user that is logged in.</returns>
        Profile ContinueSession();

        /// <summary>
        /// <para>All services and other means of accessing Network server will ask user to log in if they are not logged in.</para>
        /// <para>If user is logged in, you can use this method to continue existing session.</para>
        /// <para>The result of the operation is communicated using the <see cref="ControlledAuthentication.AuthenticationCompleted" /> event.</para>
        /// </summary>
        void ContinueSessionAsync();

        /// <summary>
        /// <para>All services and other means of accessing Network server will ask user to log in if they are not logged in.</para>
        /// <para>Switches the user to new username and password. If no credentials (username and password) are given, it will ask the same username and password as last time or
        /// uses the ones given with the <see cref="M:ControlledAuthentication.BeginSession(string, string, bool)" /> method.</para>
        /// <para>This method blocks the calling thread unlike most other methods. Even if you call this method asynchronously, it will still block until it is completed.
        /// If you wish to do asynchronous authentication, you should use the <see cref="M:ControlledAuthentication.SwitchUserAsync(string, string, bool)" /> -method instead that provides an adequate way to do asynchronous authentication.</para>
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">An unencrypted password.</param>
        /// <param name="storeCredentials">If set to true then these credentials will be stored and use the next time an user is required to login.</param>
        /// <returns>The <see cref="Profile" /> of the user that is logged in.</returns>
        Profile SwitchUser(string username, string password, bool storeCredentials = true);

        /// <summary>
        /// Switches the user to new username and password. If no credentials (username and password) are given, it will ask the same username and password as last time or
        /// uses the ones given with the <see cref="M:ControlledAuthentication.BeginSession(string, string, bool)" /> method.
        /// <para>The result of the operation is communicated using the <see cref="ControlledAuthentication.AuthenticationCompleted" /> event.</para>
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">An unencrypted password.</param>
        /// <param name="storeCredentials">If set to true then these credentials will be stored and use the next time an user is required to login.</param>
        void SwitchUserAsync(string username, string password, bool storeCredentials = true);

        /// <summary>
        /// Event that is raised when an authentication operation is completed. This is applicable for asynchronous methods only.
        /// </summary>
        event EventHandler<AuthenticationCompletedEventArgs> AuthenticationCompleted;
    }
}
