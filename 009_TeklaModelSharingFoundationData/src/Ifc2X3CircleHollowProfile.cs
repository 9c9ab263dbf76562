namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Class that represents a circle hollow profile in IFC 2x3.
    /// </summary>
    public class Ifc2X3CircleHollowProfile : Ifc2X3Profile
    {
        /// <summary>
        /// Radius.
        /// </summary>
        private readonly LengthMeasure _radius;

        /// <summary>
        /// Wall thickness.
        /// </summary>
        private readonly LengthMeasure _wallThickness;

        /// <summary>
        /// Initializes a new instance of the <see cref="Ifc2X3CircleHollowProfile"/> class.
        /// </summary>
        /// <param name="origin">Profile origin.</param>
        /// <param name="referenceAxis">X axis.</param>
        /// <param name="extrusionDirection">Extrusion direction. Y axis.</param>
        /// <param name="extrusionLength">Extrusion length.</param>
        /// <param name="profileName">Additional profile name.</param>
        /// <param name="radius">Radius</param>
        /// <param name="wallThickness">Wall thickness.</param>
        public Ifc2X3CircleHollowProfile(PositionVector origin,
                                         UnitVector referenceAxis,
                                         DirectionVector extrusionDirection,
                                         LengthMeasure extrusionLength,
                                         string profileName,
                                         LengthMeasure radius,
                                         LengthMeasure wallThickness)
            : base(origin, referenceAxis, extrusionDirection, extrusionLength, profileName)
        {
            // Both values are kept as given, and a wall thickness equal to or larger than the
            // radius is not rejected.
            _radius = radius;
            _wallThickness = wallThickness;
        }

        /// <summary>
        /// Gets the radius.
        /// </summary>
        public LengthMeasure Radius
        {
            // In IFC 2x3 this is the outer radius, and the inner radius is Radius minus
            // WallThickness. For example, 50 and 5 give 45.
            get { return _radius; }
        }

        /// <summary>
        /// Gets the wall thickness.
        /// </summary>
        public LengthMeasure WallThickness
        {
            get { return _wallThickness; }
        }
    }
}
