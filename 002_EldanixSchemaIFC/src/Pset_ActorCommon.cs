/*
 * Read-only contract for actor properties: an actor count plus two labels.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_ActorCommon {
        IfcCountMeasure NumberOfActors { get; }
        IfcLabel Category { get; }
        IfcLabel SkillLevel { get; }
    }

}
