namespace Tekla.Network.Services.Reporting
{
    /// <summary>
    /// Implements an object that is used when reporting Project usage.
    /// </summary>
    public class ProjectReport
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectReport" /> class.
        /// </summary>
        /// <param name="numberOfModels">The number of models.</param>
        /// <param name="projectId">The project id.</param>
        public ProjectReport(int numberOfModels, string projectId)
        {
            // The model count is not range-checked, so zero or negative values pass through
            // unchanged.
            this.NumberOfModels = numberOfModels;
            // ProjectId is stored as given, with no null or empty check.
            this.ProjectId = projectId;
        }

        /// <summary>
        /// Gets the number of models in the project.
        /// </summary>
        public int NumberOfModels { get; private set; }

        /// <summary>
        /// Gets project id.
        /// </summary>
        public string ProjectId { get; private set; }
    }
}
