/*
 * The dimensions of a T-shaped profile on top of the base profile data. It stores nine values in
 * one call and exposes each through a read-only property. There is no validation or derived
 * geometry, so values pass through exactly as given.
 */
using System;

#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
    public class Ifc2X3TShapeProfile : Ifc2X3Profile
    {
        private readonly LengthMeasure _depth;
        private readonly LengthMeasure _flangeWidth;
        private readonly LengthMeasure _webThickness;
        private readonly LengthMeasure _flangeThickness;
        private readonly LengthMeasure _filletRadius;
        private readonly LengthMeasure _flangeEdgeRadius;
        private readonly LengthMeasure _webEdgeRadius;
        private readonly LengthMeasure _webSlope;
        private readonly LengthMeasure _flangeSlope;

        /// <summary>
        /// The first five arguments go to Ifc2X3Profile. The remaining nine are all LengthMeasure,
        /// so their order must be depth, flange width, web thickness, flange thickness, fillet
        /// radius, flange edge radius, web edge radius, web slope and flange slope. Swapping any
        /// two of them compiles silently and mislabels a dimension.
        /// </summary>
        public Ifc2X3TShapeProfile(PositionVector origin, UnitVector referenceAxis, DirectionVector extrusionDirection, LengthMeasure extrusionLength, String profileName,
            LengthMeasure depth, LengthMeasure flangeWidth, LengthMeasure webThickness, LengthMeasure flangeThickness, 
            LengthMeasure filletRadius, LengthMeasure flangeEdgeRadius, LengthMeasure webEdgeRadius, LengthMeasure webSlope, LengthMeasure flangeSlope): 
            base(origin, referenceAxis, extrusionDirection, extrusionLength, profileName)
        {
            _depth = depth;
            _flangeWidth = flangeWidth;
            _webThickness = webThickness;
            _flangeThickness = flangeThickness;
            _filletRadius = filletRadius;
            _flangeEdgeRadius = flangeEdgeRadius;
            _webEdgeRadius = webEdgeRadius;
            // The two slopes are stored as LengthMeasure like the other dimensions, so callers get
            // them back in the same type they passed in.
            _webSlope = webSlope;
            _flangeSlope = flangeSlope;
        }

        public LengthMeasure Depth
        {
            get { return _depth; }
        }

        public LengthMeasure FlangeWidth
        {
            get { return _flangeWidth; }
        }

        public LengthMeasure WebThickness
        {
            get { return _webThickness; }
        }

        public LengthMeasure FlangeThickness
        {
            get { return _flangeThickness; }
        }

        public LengthMeasure FilletRadius
        {
            get { return _filletRadius; }
        }

        public LengthMeasure FlangeEdgeRadius
        {
            get { return _flangeEdgeRadius; }
        }

        public LengthMeasure WebEdgeRadius
        {
            get { return _webEdgeRadius; }
        }

        public LengthMeasure WebSlope
        {
            get { return _webSlope; }
        }

        public LengthMeasure FlangeSlope
        {
            get { return _flangeSlope; }
        }
    }
}
