namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Material direction for axis of a IfcMaterialLayerSetUsage
    /// </summary>
    public enum Ifc2X3MaterialDirection
    {
        /// <summary>
        /// Invalid by default.
        /// </summary>
        Unknown = 0, 

        /// <summary>
        /// Axis1 means standard X axis in the profile definition.
        /// The material layers start at the one side of the profile in the X direction and progress along +X axis.
        /// </summary>
        Axis1 = 1, 

        /// <summary>
        /// Axis2 means standard Y axis in the profile definition.
        /// The material layers start at the one side of the profile in the Y direction and progress along +Y axis.
        /// </summary>
        Axis2 = 2,

        /// <summary>
        /// Axis3 means height taken from the placement y-axis.
        /// The material layers start at the bottom of the profile and progress towards along the placement y-axis.
        /// </summary>
        Axis3 = 3
    }
}
