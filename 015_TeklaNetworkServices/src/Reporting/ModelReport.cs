namespace Tekla.Network.Services.Reporting
{
    /// <summary>
    /// Implements an object that is used when reporting Model usage.
    /// </summary>
    public class ModelReport
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModelReport" /> class.
        /// </summary>
        /// <param name="numberOfObjects">The number of objects.</param>
        /// <param name="isSpecial">If set to <c>true</c> then this is special.</param>
        /// <param name="projectId">The id of the project.</param>
        public ModelReport(int numberOfObjects, bool isSpecial, string projectId)
        {
            // No range check is made here, so a negative or zero count is passed on as given.
            this.NumberOfObjects = numberOfObjects;
            this.IsSpecial = isSpecial;
            // ProjectId may be null or empty. The report carries it unchanged and does no
            // validation.
            this.ProjectId = projectId;
        }

        /// <summary>
        /// Gets the number of objects.
        /// </summary>
        public int NumberOfObjects { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this model contains special objects.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is special; otherwise, <c>false</c>.
        /// </value>
        public bool IsSpecial { get; private set; }

        /// <summary>
        /// Gets the project id.
        /// </summary>
        public string ProjectId { get; private set; }
    }
}
