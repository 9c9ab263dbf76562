using System;
using System.ComponentModel;

namespace Tekla.Network.Services
{
    /// <summary>
    /// Interface for classes implementing management of the user profile.
    /// </summary>
    public interface IUserProfileManagement
    {
        /// <summary>
        /// <para>Registers a new user into the Arrowhead Online service. This method blocks the calling thread unlike most other methods. Even if you call this method
        /// asynchronously, it will still block until it is completed. If you wish to do asynchronous operation, use <see cref="M:UserProfileManagement.RegisterUserAsync(RegistrationInfo)" />
        /// method instead.</para>
        /// </summary>
        /// <param name="registrationInfo">Contains information about the user that is used when registering.</param>
        /// <exception cref="NetworkServiceException">Thrown when server returns an error.</exception>
        void RegisterUser(RegistrationInfo registrationInfo);

        /// <summary>
        /// Registers a new user into the Arrowhead Online service. This method doesn't block the calling thread. The result of the operation is communicated using
        /// the <see cref="UserProfileManagement.RegisterUserCompleted" /> event.
        /// </summary>
        /// <param name="registrationInfo">Contains information about the user that is used when registering.</param>
        /// <exception cref="NetworkServiceException">Thrown when server returns an error.</exception>
        void RegisterUserAsync(RegistrationInfo registrationInfo);

        /// <summary>
        /// <para>Changes the password of the current user. This method blocks the calling thread unlike most other methods. Even if you call this method asynchronously, it will still block until it is completed.</para>
        /// <para>If user is not logged in, calling this method may cause login popup to appear.</para>
        /// </summary>
        /// <param name="oldPassword">Unencrypted old password.</param>
        /// <param name="newPassword">Unencrypted new password.</param>
        /// <exception cref="NetworkServiceException">Thrown when server returns an error, e.g. the old password was incorrect.</exception>
        void ChangePassword(string oldPassword, string newPassword);

        /// <summary>
        /// <para>Changes the password of the current user. This method doesn't block the calling thread. The result of the operation is communicated using the <see cref="UserProfileManagement.ChangePasswordCompleted" /> event.</para>
        /// <para>If user is not logged in, calling this method may cause login popup to appear.</para>
        /// </summary>
        /// <param name="oldPassword">Unencrypted old password.</param>
        /// <param name="newPassword">Unencrypted new password.</param>
        /// <exception cref="NetworkServiceException">Thrown when server returns an error, e.g. the old password was incorrect.</exception>
        void ChangePasswordAsync(string oldPassword, string newPassword);

        /// <summary>
        /// <para>An email is sent to the <paramref name="emailAddress" />, if it exists in the Arrowhead service. This method blocks the calling thread unlike most other methods. Even if you call this method asynchronously, it will still block until it is completed.</para>
        /// </summary>
        /// <param name="emailAddress">The email address to which the user profile belongs to.</param>
        /// <exception cref="NetworkServiceException">Thrown when server returns an error.</exception>
        void ResetPassword(string emailAddress);

        /// <summary>
        /// <para>An email is sent to the <paramref name="emailAddress" />, if it exists in the Arrowhead service. This method doesn't block the calling thread. The result of the operation is communicated using the
        /// <see cref="UserProfileManagement.ResetPasswordCompleted" /> event.</para>
        /// </summary>
        /// <param name="emailAddress">The email address to which the user profile belongs to.</param>
        void ResetPasswordAsync(string emailAddress);

        /// <summary>
        /// Event that is raised when a RegisterUser operation is completed.
        /// </summary>
        event EventHandler<AsyncCompletedEventArgs> RegisterUserCompleted;

        /// <summary>
        /// Event that is raised when a ChangePassword operation is completed.
        /// </summary>
        event EventHandler<AsyncCompletedEventArgs> ChangePasswordCompleted;

        /// <summary>
        /// Event that is raised when a ResetPassword operation is completed.
        /// </summary>
        event EventHandler<AsyncCompletedEventArgs> ResetPasswordCompleted;
    }
}
