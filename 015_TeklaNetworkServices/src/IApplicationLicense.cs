using System;
using System.ComponentModel;

namespace Tekla.Network.Services
{
    /// <summary>
    /// Interface for classes implementing license for an application.
    /// </summary>
    public interface IApplicationLicense
    {
        /// <summary>
        /// Activates the application license. 
        /// <para>If the application license is already activated, this method doesn't anything.</para>
        /// </summary>
        void Activate();

        /// <summary>
        /// Activates the application license. 
        /// <para>If the application license is already activated, this method doesn't anything.</para>
        /// <para>This method doesn't block the calling thread.</para>
        /// <para>The result of the operation is communicated using the <see cref="IApplicationLicense.ActivateCompleted" /> event.</para>
        /// </summary>
        void ActivateAsync();

        /// <summary>
        /// Gets a value indicating whether the application license has been activated.
        /// </summary>
        bool IsActivated { get; }

        /// <summary>
        /// Gets a flag indicating if the evaluation period has expired.
        /// </summary>
        bool HasEvaluationExpired { get; }

        /// <summary>
        /// Gets the number of evaluation start-ups used so far.
        /// </summary>
        int EvaluationStartUpsUsed { get; }

        /// <summary>
        /// Gets the number of remaining evaluation start-ups.
        /// </summary>
        int EvaluationStartUpsLeft { get; }

        /// <summary>
        /// Event that is raised when an Activate operation is completed.
        /// </summary>
        event EventHandler<AsyncCompletedEventArgs> ActivateCompleted;
    }
}
