/*
 * Read-write contract for common building properties, grouped under the Building category through
 * the ComponentModel attribute.
 */
namespace Eldanix.Schema.IFC {
    [System.ComponentModel.Category( "Building" )]
    public interface Pset_BuildingCommon {
        IfcIdentifier BuildingID { get; set; }
        IfcBoolean IsPermanentID { get; set; }
        IfcLabel MainFireUse { get; set; }
        IfcLabel AncillaryFireUse { get; set; }
        IfcBoolean SprinklerProtection { get; set; }
        IfcBoolean SprinklerProtectionAutomatic { get; set; }
        IfcLabel OccupancyType { get; set; }
        IfcAreaMeasure GrossPlannedArea { get; set; }
        IfcInteger NumberOfStoreys { get; set; }
        IfcLabel YearOfConstruction { get; set; }
        /// <summary>
        /// IsLandmarked is typed IfcLogical, while the other flags here are IfcBoolean.
        /// </summary>
        IfcLogical IsLandmarked { get; set; }
    }

}
