namespace Tekla.Reviewer.Primitives
{
    /// <summary>
    /// A rule the model is checked against: its criteria, and the issues the last check found.
    /// </summary>
    public sealed class Constrain : Primitive
    {
        public static readonly string LibraryName = "constraints";

        public Constrain() : base(CreateIdentifier(LibraryName)) { }

        public ConstrainCriteria Criteria { get; set; }

        public Issue[] Issues { get; set; }
    }

    /// <summary>
    /// One finding of a constrain check: the entities it concerns and the checker's details.
    /// </summary>
    public sealed class Issue
    {
        public IssueDetails Details { get; set; }

        public string[] Entities { get; set; }
    }

    /// <summary>
    /// Base of the criteria each constrain checker defines.
    /// </summary>
    public abstract class ConstrainCriteria
    {
    }

    /// <summary>
    /// Base of the issue details each constrain checker defines.
    /// </summary>
    public abstract class IssueDetails
    {
    }
}
