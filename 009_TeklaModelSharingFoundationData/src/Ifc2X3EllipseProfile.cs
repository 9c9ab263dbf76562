namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Class that represents an ellipse profile in IFC 2x3.
    /// </summary>
    public class Ifc2X3EllipseProfile : Ifc2X3Profile
    {
        /// <summary>
        /// Major semi axis.
        /// </summary>
        private readonly LengthMeasure _semiAxis1;

        /// <summary>
        /// Minor semi axis.
        /// </summary>
        private readonly LengthMeasure _semiAxis2;

        /// <summary>
        /// Initializes a new instance of the <see cref="Ifc2X3EllipseProfile"/> class.
        /// </summary>
        /// <param name="origin">Profile origin.</param>
        /// <param name="referenceAxis">X axis.</param>
        /// <param name="extrusionDirection">Extrusion direction. Y axis.</param>
        /// <param name="extrusionLength">Extrusion length.</param>
        /// <param name="profileName">Additional profile name.</param>
        /// <param name="semiAxis1">Major semi axis.</param>
        /// <param name="semiAxis2">Minor semi axis.</param>
        public Ifc2X3EllipseProfile(PositionVector origin,
                                    UnitVector referenceAxis,
                                    DirectionVector extrusionDirection,
                                    LengthMeasure extrusionLength,
                                    string profileName,
                                    LengthMeasure semiAxis1,
                                    LengthMeasure semiAxis2)
            : base(origin, referenceAxis, extrusionDirection, extrusionLength, profileName)
        {
            // Both values are stored as given, and nothing checks that SemiAxis1 is the larger or
            // that either is positive.
            _semiAxis1 = semiAxis1;
            _semiAxis2 = semiAxis2;
        }

        /// <summary>
        /// Gets the major semi axis.
        /// </summary>
        public LengthMeasure SemiAxis1
        {
            // In IFC 2x3 this semi axis lies along the profile X axis, so a value of 150 spans 300
            // along the reference axis.
            get { return _semiAxis1; }
        }

        /// <summary>
        /// Gets the minor semi axis.
        /// </summary>
        public LengthMeasure SemiAxis2
        {
            get { return _semiAxis2; }
        }
    }
}
