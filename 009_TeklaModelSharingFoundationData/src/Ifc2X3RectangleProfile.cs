namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Represents a read-only data structure that corresponds to the Ifc2X3 IfcRectangleProfileDef
    /// </summary>
    public class Ifc2X3RectangleProfile : Ifc2X3Profile
    {
        /// <summary>
        /// Local X follows the reference axis held by the base profile, and local Y is taken
        /// relative to it.
        /// </summary>
        private readonly LengthMeasure _dimensionX;
        private readonly LengthMeasure _dimensionY;

        /// <summary>
        /// Creates an instance of Ifc2X3RectangleProfile
        /// </summary>
        /// <param name="origin">The origin of the local coordinate system with respect to the object coordinate system.</param>
        /// <param name="referenceAxis">The direction of local X-axis given in the object coordinate system.</param>
        /// <param name="extrusionDirection">The direction in which the Profile is extruded when applying CrossSection(s).</param>
        /// <param name="extrusionLength">The extrusion length of the Profile when applying CrossSection(s).</param>
        /// <param name="profileName">The profile name of the object as it is available in the IFC file.</param>
        /// <param name="dimensionX">Dimension of the rectangle in local X-direction. Value must be positive and non-zero.</param>
        /// <param name="dimensionY">Dimension of the rectangle in local Y-direction. Value must be positive and non-zero.</param>
        public Ifc2X3RectangleProfile(PositionVector origin, UnitVector referenceAxis, DirectionVector extrusionDirection, LengthMeasure extrusionLength, string profileName, LengthMeasure dimensionX, LengthMeasure dimensionY)
            : base(origin, referenceAxis, extrusionDirection, extrusionLength, profileName)
        {
            // Both dimensions are stored as passed. The positive, non-zero rule is not checked
            // here, so zero or negative values are kept and callers must ensure it. Both share the
            // type LengthMeasure, so swapping X and Y still compiles.
            _dimensionX = dimensionX;
            _dimensionY = dimensionY;
        }

        /// <summary>Dimension of the rectangle in local X-direction. Value must be positive and non-zero.</summary> 
        public LengthMeasure DimensionX
        {
            get { return _dimensionX; }
        }

        /// <summary>Dimension of the rectangle in local Y-direction. Value must be positive and non-zero.</summary> 
        public LengthMeasure DimensionY
        {
            get { return _dimensionY; }
        }
    }
}
