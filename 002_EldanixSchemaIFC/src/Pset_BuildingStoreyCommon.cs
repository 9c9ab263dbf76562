/*
 * Read-write contract for building storey properties, tagged with the Building Storey category
 * attribute.
 */
namespace Eldanix.Schema.IFC {
    [System.ComponentModel.Category( "Building Storey" )]
    public interface Pset_BuildingStoreyCommon {
        IfcBoolean EntranceLevel { get; set; }
        /// <summary>
        /// AboveGround is typed IfcLogical, unlike the IfcBoolean flags around it.
        /// </summary>
        IfcLogical AboveGround { get; set; }
        IfcBoolean SprinklerProtection { get; set; }
        IfcBoolean SprinklerProtectionAutomatic { get; set; }
        IfcAreaMeasure GrossAreaPlanned { get; set; }
        IfcAreaMeasure NetAreaPlanned { get; set; }
    }

}
