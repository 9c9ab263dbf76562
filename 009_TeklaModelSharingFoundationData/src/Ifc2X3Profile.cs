/*
 * Base data for an extruded profile: origin, reference axis, extrusion direction and length, and
 * profile name. The shape-specific subclasses pass these five values up unchanged through this
 * constructor and add their own dimensions. All fields are read-only after construction.
 */
using System;

#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
	public class Ifc2X3Profile
	{
        private readonly PositionVector _origin;
        private readonly UnitVector _referenceAxis;
        private readonly DirectionVector _extrusionDirection;
        private readonly LengthMeasure _extrusionLength;
        private readonly String _profileName;

        /// <summary>
        /// Every profile subclass calls this with the same five leading arguments in this order.
        /// Reordering these parameters would mean changing every subclass constructor.
        /// </summary>
        public Ifc2X3Profile(PositionVector origin, UnitVector referenceAxis, DirectionVector extrusionDirection, LengthMeasure extrusionLength, String profileName)
	    {
           _origin = origin;
           _referenceAxis = referenceAxis;
           _extrusionDirection = extrusionDirection;
            _extrusionLength = extrusionLength;
            _profileName = profileName;
	    }

        public PositionVector Origin
        {
            get { return _origin; }
        }

        public UnitVector ReferenceAxis
        {
            get { return _referenceAxis; }
        }

        public DirectionVector ExtrusionDirection
        {
            get { return _extrusionDirection; }
        }

        public LengthMeasure ExtrusionLength
        {
            get { return _extrusionLength; }
        }

        public String ProfileName
        {
            get { return _profileName; }
        }
	}
}
