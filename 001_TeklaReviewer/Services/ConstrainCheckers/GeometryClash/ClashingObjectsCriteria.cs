using Tekla.Reviewer.Primitives;

namespace Tekla.Reviewer.Services.ConstrainCheckers.GeometryClash
{
    /// <summary>
    /// Criteria of a geometry clash check: the sets of entities checked against each other.
    /// </summary>
    public sealed class ClashingObjectsCriteria : ConstrainCriteria
    {
        public EntitySelector[] EntitySets { get; set; }
    }

    /// <summary>
    /// Details of an issue a geometry clash check found: the clash.
    /// </summary>
    public sealed class ClashDetails : IssueDetails
    {
        public Clash Clash { get; set; }
    }

    /// <summary>
    /// Two entities, by identifier, whose geometries clash.
    /// </summary>
    public sealed class Clash
    {
        public string FirstEntity { get; set; }

        public string SecondEntity { get; set; }
    }
}
