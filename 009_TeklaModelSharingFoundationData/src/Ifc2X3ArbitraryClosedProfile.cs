using System;
using System.Linq;
using Tekla.Common.Geometry.Topology;

#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Profile whose shape is a free 2D contour rather than fixed dimensions.
    /// </summary>
    public class Ifc2X3ArbitraryClosedProfile : Ifc2X3Profile
    {
        private readonly Contour2 _contour;

        public Ifc2X3ArbitraryClosedProfile(PositionVector origin, UnitVector referenceAxis, DirectionVector extrusionDirection, LengthMeasure extrusionLength, String profileName, Contour2 contour) :
            base(origin, referenceAxis, extrusionDirection, extrusionLength, profileName)
        {
            // The contour is kept by reference, not copied, and is not checked for being closed.
            _contour = contour;
        }

        /// <summary>
        /// Contour, as a general bounded curve, from the beginning of the first curve segment to the end of the last curve segment.
        /// </summary>
        public Contour2 Contour
        {
            get
            {
                return _contour;
            }
        }
    }
}
