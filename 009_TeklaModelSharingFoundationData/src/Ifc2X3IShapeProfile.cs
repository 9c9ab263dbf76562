namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Represents a read-only data structure that corresponds to the Ifc2X3 IfcIShapeProfileDef
    /// </summary>
    public class Ifc2X3IShapeProfile : Ifc2X3Profile
    {
        /// <summary>
        /// The field order here differs from the constructor's parameter order; only the names tie
        /// each argument to its field.
        /// </summary>
        private readonly LengthMeasure _filletRadius;
        private readonly LengthMeasure _flangeThickness;
        private readonly LengthMeasure _overallDepth;
        private readonly LengthMeasure _overallWidth;
        private readonly LengthMeasure _webThickness;

        /// <summary>
        /// Creates an instance of Ifc2X3IShapeProfile
        /// </summary>
        /// <param name="origin">The origin of the local coordinate system with respect to the object coordinate system.</param>
        /// <param name="referenceAxis">The direction of local X-axis given in the object coordinate system.</param>
        /// <param name="extrusionDirection">The direction in which the Profile is extruded when applying CrossSection(s).</param>
        /// <param name="extrusionLength">The extrusion length of the Profile when applying CrossSection(s).</param>
        /// <param name="profileName">The profile name of the object as it is available in the IFC file.</param>
        /// <param name="overallWidth">The overall width of the Profile.</param>
        /// <param name="overallDepth">The overall depth of the Profile.</param>
        /// <param name="webThickness">The uniform thickness of the web.</param>
        /// <param name="flangeThickness">The uniform thickness of the flanges.</param>
        /// <param name="filletRadius">The radius of the root fillet(s).</param>
        public Ifc2X3IShapeProfile(PositionVector origin, UnitVector referenceAxis, DirectionVector extrusionDirection, LengthMeasure extrusionLength, string profileName, LengthMeasure overallWidth, LengthMeasure overallDepth, LengthMeasure webThickness, LengthMeasure flangeThickness, LengthMeasure filletRadius)
            : base(origin, referenceAxis, extrusionDirection, extrusionLength, profileName)
        {
            // The constructor takes width before depth, then web thickness, flange thickness and
            // fillet radius. All five share the type LengthMeasure, so swapped arguments compile
            // without notice. Values are stored with no range check, so zero or negative lengths
            // are kept.
            _overallWidth = overallWidth;
            _overallDepth = overallDepth;
            _webThickness = webThickness;
            _flangeThickness = flangeThickness;
            _filletRadius = filletRadius;

        }

        /// <summary>The overall width of the Profile.</summary>
        public LengthMeasure OverallWidth
        {
            get { return _overallWidth; }
        }

        /// <summary>The overall depth of the Profile.</summary>
        public LengthMeasure OverallDepth
        {
            get { return _overallDepth; }
        }

        /// <summary>The uniform thickness of the web.</summary>
        public LengthMeasure WebThickness
        {
            get { return _webThickness; }
        }

        /// <summary>The uniform thickness of the flanges.</summary>
        public LengthMeasure FlangeThickness
        {
            get { return _flangeThickness; }
        }

        /// <summary>The radius of the root fillet(s).</summary>
        public LengthMeasure FilletRadius
        {
            get { return _filletRadius; }
        }


    }
}
