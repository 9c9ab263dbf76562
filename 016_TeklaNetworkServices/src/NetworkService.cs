using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.ComponentModel.Composition;

namespace Tekla.Network.Services{
    using Tenduke.Patterns;

    /// <summary>
    /// Base class for network services.
    /// </summary>
    public abstract class NetworkService
    {
        /// <summary>
        /// Runs once, before first use of any derived service, and replaces the process-wide
        /// certificate callback for every HTTPS connection in the application.
        /// </summary>
        static NetworkService()
        {
            // A certificate is accepted only when the platform reports no policy errors at all, so
            // a name mismatch or an untrusted chain fails the call.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Calls the network service and return the result.
        /// </summary>
        /// <param name="operation">The operation to perform.</param>
        /// <returns>The result of <paramref name="operation"/>.</returns>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="operation"/> is null.</exception>
        /// <exception cref="NetworkServiceException">Thrown if the operation returns error.</exception>
        /// <remarks>
        /// This method is intended to call servie operations that expect the return of a useful response.
        /// </remarks>
        protected Response Call (Func<Response> operation)
        {
            if(operation == null)
            {
                throw new ArgumentNullException("operation");
            }

            // The error check runs inside the try so that an error response reaches the observers
            // exactly like a transport exception.
            try
            {
                Response response = operation();
                // Turns an error carried in the response into a NetworkServiceException; a null
                // response throws ArgumentNullException here.
                response.ThrowIfError();
                return response;
            }
            catch(Exception e)
            {
                // Every imported observer sees the failure before the exception is rethrown; an
                // observer that throws replaces the original exception.
                foreach(var handler in ErrorHandlers)
                {
                    handler.Error(e);
                }
                DebugOutput.WriteLine(this, "Error in network call: {0}", e.Message);
                // Bare throw keeps the original stack trace for the caller.
                throw;
            }
        }


        /// <summary>
        /// Call the network service, but do not return any results.
        /// </summary>
        /// <param name="operation">The operation to perform.</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="operation"/> is null.</exception>
        /// <remarks>
        /// This method is intended to call service operations that pass their results through some channel.
        /// For example, services that submit report entries do that. The operations do not return any useful
        /// results.
        /// </remarks>
        protected void CallOneWay(Action operation)
        {
            if(operation == null)
            {
                throw new ArgumentNullException("operation");
            }

            // No response is inspected here, so only exceptions thrown by the operation itself
            // reach the observers.
            try
            {
                operation();
            }
            catch(Exception e)
            {
                foreach(var handler in ErrorHandlers)
                {
                    handler.Error(e);
                }
                DebugOutput.WriteLine(this, "Error in network call: {0}", e.Message);
                throw;
            }            
        }


        #region Error handling

        /// <summary>
        /// Filled by MEF composition; until the container has satisfied imports this is null and a
        /// failing call throws NullReferenceException in the catch.
        /// </summary>
        [ImportMany(typeof(IErrorObserver))]
        internal IEnumerable<IErrorObserver> ErrorHandlers
        {
            get; 
            set;
        }

        #endregion // Error handling
    }
}
