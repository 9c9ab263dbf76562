namespace Tekla.Reviewer.Primitives
{
    /// <summary>
    /// The library of the user's projects.
    /// </summary>
    public interface IProjects
    {
        /// <summary>
        /// Gets the project with the given identifier, or null.
        /// </summary>
        Project this[string identifier] { get; }

        /// <summary>
        /// Writes the project to the given file.
        /// </summary>
        void Save(Project project, string path);
    }
}
