using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using Tenduke.ObjectModel;

namespace Tekla.Network.Services
{
    /// <summary>
    /// Arguments used when a <see cref="M:ReferenceData.GetCompaniesAsync(bool, string)" /> operation is completed.
    /// </summary>
    public class GetCompaniesCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCompaniesCompletedEventArgs" /> class.
        /// </summary>
        /// <param name="result">The result of the operation.</param>
        /// <param name="error">An error that might have occurred.</param>
        /// <param name="cancelled">true to indicate that operation was cancelled; false, otherwise.</param>
        /// <param name="userState">The optional userstate that can be used for identifying the operation.</param>
        public GetCompaniesCompletedEventArgs(IEnumerable<Company> result, Exception error, bool cancelled, object userState = null)
            : base(error, cancelled, userState)
        {
            // A null result becomes an empty sequence, so handlers can enumerate Result even after
            // an error or cancellation. Result is stored as given, not copied.
            this.Result = result ?? Enumerable.Empty<Company>();
        }

        /// <summary>
        /// Gets the collection of found companies.
        /// </summary>
        public IEnumerable<Company> Result { get; private set; }
    }
}
