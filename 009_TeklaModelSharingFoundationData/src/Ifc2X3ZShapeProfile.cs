namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Represents a read-only data structure that corresponds to the Ifc2X3 IfcZShapeProfileDef
    /// </summary>
    public class Ifc2X3ZShapeProfile : Ifc2X3Profile
    {
        /// <summary>
        /// The six dimensions are read-only and set once. The shared origin, axes, extrusion and
        /// name are held by the base Ifc2X3Profile.
        /// </summary>
        private readonly LengthMeasure _depth;
        private readonly LengthMeasure _flangeWidth;
        private readonly LengthMeasure _webThickness;
        private readonly LengthMeasure _flangeThickness;
        /// <summary>
        /// The fillet and edge radii are independent values; nothing here relates them to the
        /// thicknesses or the depth.
        /// </summary>
        private readonly LengthMeasure _filletRadius;
        private readonly LengthMeasure _edgeRadius;

        /// <summary>
        /// Creates an instance of Ifc2X3ZShapeProfile
        /// </summary>
        /// <param name="origin">The origin of the local coordinate system with respect to the object coordinate system.</param>
        /// <param name="referenceAxis">The reference axis of the Profile in the object coordinate system.</param>
        /// <param name="extrusionDirection">The direction in which the Profile is extruded when applying CrossSection(s).</param>
        /// <param name="extrusionLength">The extrusion length of the Profile when applying CrossSection(s).</param>
        /// <param name="profileName">The profile name of the object as it is available in the IFC file.</param>
        /// <param name="depth">The depth of the Z-profile.</param>
        /// <param name="flangeWidth">The width of each flange of the Z-profile.</param>
        /// <param name="webThickness">The thickness of the web.</param>
        /// <param name="flangeThickness">The average flange thickness.</param>
        /// <param name="filletRadius">The fillet radius of the root of the flanges.</param>
        /// <param name="edgeRadius">The edge circle radius of the flanges.</param>
        public Ifc2X3ZShapeProfile(PositionVector origin, UnitVector referenceAxis, DirectionVector extrusionDirection,
                                   LengthMeasure extrusionLength, string profileName, LengthMeasure depth,
                                   LengthMeasure flangeWidth, LengthMeasure webThickness, LengthMeasure flangeThickness,
                                   LengthMeasure filletRadius, LengthMeasure edgeRadius)
            : base(origin, referenceAxis, extrusionDirection, extrusionLength, profileName)
        {
            // Values are stored as passed with no range check, so zero or negative lengths are
            // kept. All six dimensions share the type LengthMeasure, so swapped arguments still
            // compile. Keep this order: depth, flange width, web thickness, flange thickness,
            // fillet radius, edge radius.
            _depth = depth;
            _flangeWidth = flangeWidth;
            _webThickness = webThickness;
            _flangeThickness = flangeThickness;
            _filletRadius = filletRadius;
            _edgeRadius = edgeRadius;
        }

        /// <summary>The depth of the Z-profile.</summary>
        public LengthMeasure Depth
        {
            get { return _depth; }
        }

        /// <summary>The width of each flange of the Z-profile.</summary>
        public LengthMeasure FlangeWidth
        {
            get { return _flangeWidth; }
        }

        /// <summary>The thickness of the web.</summary>
        public LengthMeasure WebThickness
        {
            get { return _webThickness; }
        }

        /// <summary>The average flange thickness.</summary>
        public LengthMeasure FlangeThickness
        {
            get { return _flangeThickness; }
        }

        /// <summary>The fillet radius of the root of the flanges</summary>
        public LengthMeasure FilletRadius
        {
            get { return _filletRadius; }
        }

        /// <summary>The edge circle radius of the flanges.</summary>
        public LengthMeasure EdgeRadius
        {
            get { return _edgeRadius; }
        }
    }
}
