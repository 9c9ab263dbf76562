using System;
using System.ComponentModel.Composition;
using System.Threading.Tasks;
using Tekla.ArrowheadOnline.Client;

namespace Tekla.Network.Services
{
    /// <summary>
    /// Network service definition for application deployment (e.g. application upgrade) related tasks
    /// </summary>
    [Export(typeof(IApplicationDeployment))]
    internal sealed class ApplicationDeployment : NetworkService, IApplicationDeployment
    {
        public ApplicationDeployment()
        {
            // Computed once per instance; the value does not change afterwards.
            this.InstallationId = Installation.ComputeInstallationId();
        }

        #region IApplicationDeployment implementation
        /// <summary>
        /// Query for a new application update
        /// </summary>
        /// <returns>The version number of the latest available version, or null is none is available.</returns>
        public string CheckForUpdate()
        {
            // Null when the result is not of the expected type; an error response throws instead.
            return (Call(Installation.FetchLatestAvailableClientVersion)
                .OperationResult as Tekla.ArrowheadOnline.Client.Commands.FetchLatestAvailableClientVersionResult)?.LatestVersion;
        }

        /// <summary>
        /// Asynchronously queries for a new application update
        /// </summary>
        /// <see cref="CheckForUpdateCompleted"/>
        public void CheckForUpdateAsync()
        {
            Task<string> task = Async.Run(() => CheckForUpdate());

            // On failure the result is null and the exception is passed to subscribers instead of
            // being thrown.
            Async.Await(task, (t) => CheckForUpdateCompleted.Raise(
                this, new CheckForUpdateCompletedEventArgs(t.Exception == null ? t.Result : null, t.Exception, t.IsCanceled, null))
            );
        }

        public string InstallationId
        {
            get;
            private set;
        }

        public event EventHandler<CheckForUpdateCompletedEventArgs> CheckForUpdateCompleted;

        #endregion // IApplicationDeployment implementation
    }
}
