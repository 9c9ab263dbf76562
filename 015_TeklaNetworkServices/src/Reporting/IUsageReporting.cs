namespace Tekla.Network.Services.Reporting
{
    /// <summary>
    /// Interface for sending usage reports to the Tekla Network services.
    /// </summary>
    public interface IUsageReporting
    {
        /// <summary>
        /// Reports an event about starting a Tekla Structures application session.
        /// </summary>
        void ReportAppSessionStarted();

        /// <summary>
        /// Reports an event about closing a Tekla Structures application session.
        /// </summary>
        void ReportAppSessionClosed();

        /// <summary>
        /// Reports an event about adding a model into a project.
        /// </summary>
        /// <param name="report">The details about the event.</param>
        void ReportModelAdded(ModelReport report);

        /// <summary>
        /// Reports an event about removing a model from a project.
        /// </summary>
        /// <param name="report">The details about the event.</param>
        void ReportModelRemoved(ModelReport report);

        /// <summary>
        /// Reports an event about opening a model in Tekla Structures.
        /// </summary>
        /// <param name="report">The details about the event.</param>
        void ReportModelOpened(ModelReport report);

        /// <summary>
        /// Reports an event about closing a model in Tekla Structures.
        /// </summary>
        /// <param name="report">The details about the event.</param>
        void ReportModelClosed(ModelReport report);

        /// <summary>
        /// Reports an event about creating a new project.
        /// </summary>
        /// <param name="projectId">The id of the created project.</param>
        void ReportProjectCreated(string projectId);

        /// <summary>
        /// Reports an event about removing a project from the Common Projects.
        /// </summary>
        /// <param name="projectId">The id of the removed project.</param>
        void ReportProjectRemoved(string projectId);

        /// <summary>
        /// Reports an event about opening a project in Tekla Structures.
        /// </summary>
        /// <param name="report">The details about the event.</param>
        void ReportProjectOpened(ProjectReport report);

        /// <summary>
        /// Reports an event about closing a project in Tekla Structures.
        /// </summary>
        /// <param name="report">The details about the event.</param>
        void ReportProjectClosed(ProjectReport report);
    }
}
