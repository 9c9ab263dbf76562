using System;

namespace Tekla.Network.Services
{
    /// <summary>
    /// Interface for classes implementing deployment of an application.
    /// </summary>
    public interface IApplicationDeployment
    {
        /// <summary>
        /// Checks if an update is available.
        /// </summary>
        /// <returns>The version number of the update. If there is not a new version available, an empty string is returned.</returns>
        /// <exception cref="NetworkServiceException">Thrown when the Network service returns an error.</exception>
        string CheckForUpdate();

        /// <summary>
        /// Checks if an update is available.
        /// <para>This method doesn't block the calling thread.</para>
        /// <para>The result of the operation is communicated using the <see cref="IApplicationDeployment.CheckForUpdateCompleted" /> event.</para>
        /// </summary>
        void CheckForUpdateAsync();

        /// <summary>
        /// Gets the random ID given to this installation.
        /// </summary>
        string InstallationId { get; }

        /// <summary>
        /// Event that is raised when a CheckForUpdate operation is completed.
        /// </summary>
        event EventHandler<CheckForUpdateCompletedEventArgs> CheckForUpdateCompleted;
    }
}
