/*
 * Exposes user registration, password change and password reset against the Arrowhead Online user
 * service, each in a blocking form and an event-based form. The blocking forms validate their
 * arguments and run the user call through Call, which turns request or operation errors in the
 * response into NetworkServiceException. The Async forms repeat the same validation on the
 * caller's thread, run the blocking form through Async.Run, and report its outcome through the
 * matching Completed event.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel;
using Tekla.ArrowheadOnline.Client;
using System.Threading.Tasks;

namespace Tekla.Network.Services
{
    /// <summary>
    /// Network service definition for user profile management i.e. registration, password change or
    /// forget.
    /// </summary>
    [Export(typeof(IUserProfileManagement))]
    internal sealed class UserProfileManagement : NetworkService, IUserProfileManagement
    {
        public void RegisterUser(RegistrationInfo registrationInfo)
        {
            if(registrationInfo == null)
            {
                throw new ArgumentNullException("registrationInfo");
            }

            // The returned Response is discarded, and success is shown only by Call not throwing.
            // Country must be set, because its two-letter name is read while the call is built.
            Call(() => User.Register(registrationInfo.Email,
                                     registrationInfo.Password,
                                     registrationInfo.FirstName,
                                     registrationInfo.LastName,
                                     registrationInfo.Country.TwoLetterName,
                                     registrationInfo.MarketSegment,
                                     registrationInfo.CompanyName,
                                     registrationInfo.UsersModelingSoftware));
        }

        public void RegisterUserAsync(RegistrationInfo registrationInfo)
        {
            if(registrationInfo == null)
            {
                throw new ArgumentNullException("registrationInfo");
            }

            // RegisterUser checks the argument again inside the task, but a null argument is
            // already rejected above, so it throws synchronously rather than through the event.
            Task task = Async.Run(() => RegisterUser(registrationInfo));

            // The event carries the task's Exception, an AggregateException wrapping any
            // NetworkServiceException, together with the cancelled flag; there is no result
            // payload.
            Async.Await(task, (t) => RegisterUserCompleted.Raise(this,
                new AsyncCompletedEventArgs(t.Exception, t.IsCanceled, null)));            
        }


        public void ChangePassword(string oldPassword, string newPassword)
        {
            if(String.IsNullOrEmpty(oldPassword))
            {
                throw new ArgumentNullException("oldPassword");
            }

            if(String.IsNullOrEmpty(newPassword))
            {
                throw new ArgumentNullException("newPassword");
            }

            // Checked before any network call, so calling while no user is logged in fails locally
            // with InvalidOperationException.
            if(User.LoggedInProfile == null)
            {
                throw new System.InvalidOperationException("There is no logged in user");
            }

            Call(() => User.ChangePassword(oldPassword, newPassword));
        }


        public void ChangePasswordAsync(string oldPassword, string newPassword)
        {
            if (String.IsNullOrEmpty(oldPassword))
            {
                throw new ArgumentNullException("oldPassword");
            }

            if (String.IsNullOrEmpty(newPassword))
            {
                throw new ArgumentNullException("newPassword");
            }

            // Checked at call time. ChangePassword checks again inside the task, and a logout in
            // between would surface through ChangePasswordCompleted instead.
            if (User.LoggedInProfile == null)
            {
                throw new System.InvalidOperationException("There is no logged in user");
            }

            Task task = Async.Run(() => ChangePassword(oldPassword, newPassword));

            Async.Await(task, (t) => ChangePasswordCompleted.Raise(this, new AsyncCompletedEventArgs(t.Exception, t.IsCanceled, null)));
        }

        public void ResetPassword(string emailAddress)
        {
            if(String.IsNullOrEmpty(emailAddress))
            {
                throw new ArgumentNullException("emailAddress");
            }

            // Only the email address is sent, and the response is used solely for the error check
            // inside Call.
            Call(() => User.RequestPasswordChange(emailAddress));
        }

        public void ResetPasswordAsync(string emailAddress)
        {
            if (String.IsNullOrEmpty(emailAddress))
            {
                throw new ArgumentNullException("emailAddress");
            }

            Task task = Async.Run(() => ResetPassword(emailAddress));

            Async.Await(task, (t) => ResetPasswordCompleted.Raise(this, new AsyncCompletedEventArgs(t.Exception, t.IsCanceled, null)));

        }


        public event EventHandler<AsyncCompletedEventArgs> RegisterUserCompleted;
        public event EventHandler<AsyncCompletedEventArgs> ChangePasswordCompleted;
        public event EventHandler<AsyncCompletedEventArgs> ResetPasswordCompleted;
    }
}
