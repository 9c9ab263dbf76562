using Tenduke.Patterns;
using System;

namespace Tekla.Network.Services
{
    internal static class Extensions
    {
        /// <summary>
        /// Raises the event
        /// </summary>
        /// <param name="eventHandler">The event handler.</param>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        public static void Raise(this EventHandler eventHandler, object sender, EventArgs e)
        {
            // A null delegate means no subscribers, so raising is a no-op.
            if(eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }


        /// <summary>
        /// Raises the event
        /// </summary>
        /// <typeparam name="TEventArgs">The event args type</typeparam>
        /// <param name="eventHandler">The event handler.</param>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args</param>
        public static void Raise<TEventArgs>(this EventHandler<TEventArgs> eventHandler, object sender, TEventArgs e)
            where TEventArgs : EventArgs
        {
            if(eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }


        /// <summary>
        /// Determines if the response has an error.
        /// </summary>
        /// <param name="response">The response</param>
        /// <returns>True if the response has an error.</returns>
        public static bool HasError(this Response response)
        {
            return response.HasRequestError() || response.HasOperationError();
        }


        /// <summary>
        /// Determines if the response has a response error.
        /// </summary>
        /// <param name="response">The response</param>
        /// <returns>True if the response has a response error.</returns>
        public static bool HasRequestError (this Response response)
        {
            // An unsuccessful request only counts as an error when the response carries a status
            // code or an error text; an unsuccessful response with all three empty is treated as
            // no error.
            return !response.IsRequestSuccessful() &&
                (!String.IsNullOrEmpty(response.StatusCode) || !String.IsNullOrEmpty(response.ErrorMessage) || !String.IsNullOrEmpty(response.ErrorTechnical));
        }


        /// <summary>
        /// Determines if the response has an operation error.
        /// </summary>
        /// <param name="response">The response</param>
        /// <returns>True if the response has an operation error.</returns> 
        public static bool HasOperationError (this Response response)
        {
            // OperationResult is dereferenced here, so an unsuccessful operation must carry a
            // result object.
            return !response.IsOperationSuccessful() &&
                (!String.IsNullOrEmpty(response.OperationResult.ResultCode) || !String.IsNullOrEmpty(response.OperationResult.ErrorMessage) || !String.IsNullOrEmpty(response.OperationResult.ErrorTechnical));            
        }


        /// <summary>
        /// Throws an exception if the response has an error.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <exception cref="ArgumentNullException">Thrown if the response is null.</exception>
        /// <exception cref="NetworkServiceException">Thrown if the response has an error.</exception>
        public static void ThrowIfError (this Response response)
        {
            if(response == null)
            {
                throw new ArgumentNullException("response");
            }

            // Request errors take precedence over operation errors; only one exception is thrown.
            if(response.HasRequestError())
            {
                throw new NetworkServiceException(response.ErrorMessage, response.ErrorTechnical, response.StatusCode, null);
            }
            else if (response.HasOperationError())
            {
                throw new NetworkServiceException(response.OperationResult.ErrorMessage, response.OperationResult.ErrorTechnical, response.OperationResult.ResultCode, null);
            }
        }
    }
}
