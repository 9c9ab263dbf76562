namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Type of the hierarchy relationship.
    /// </summary>
    public enum HierarchyRelationshipType
    {
        /// <summary>
        /// Unknown relationship type.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// IFC Spatial Hierarchy
        /// </summary>
        IfcSpatialHierarchy,

        /// <summary>
        /// IFC Spatial Containment
        /// </summary>
        IfcSpatialContainment,

        /// <summary>
        /// IFC Containment
        /// </summary>
        IfcContainment,

        /// <summary>
        /// IFC Element Assembly
        /// </summary>
        IfcElementAssembly,

        /// <summary>
        /// IFC Group
        /// </summary>
        IfcGroup,

        /// <summary>
        /// IFC System
        /// </summary>
        IfcSystem,

        /// <summary>
        /// IFC Zone
        /// </summary>
        IfcZone,

        HR_Unknown = Unknown, HR_Aggregation = IfcSpatialHierarchy, HR_Composition = IfcSpatialContainment, HR_Expands = IfcContainment, HR_Extends = IfcElementAssembly, HR_Grouping = IfcGroup, HR_Implementation = IfcSystem, HR_Specification = IfcZone
    }
}
