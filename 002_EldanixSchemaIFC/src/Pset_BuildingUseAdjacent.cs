/*
 * Read-write contract for adjacent use that repeats the first four members of the building use
 * contract.
 */
namespace Eldanix.Schema.IFC {
    [System.ComponentModel.Category( "Adjacent" )]
    public interface Pset_BuildingUseAdjacent {
        IfcLabel MarketCategory { get; set; }
        IfcLabel MarketSubCategory { get; set; }
        IfcLabel PlanningControlStatus { get; set; }
        IfcText NarrativeText { get; set; }
    }

}
