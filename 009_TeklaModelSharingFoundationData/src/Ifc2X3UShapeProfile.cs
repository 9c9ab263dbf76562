using System;
using System.Linq;

#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// U-section profile. Seven positional LengthMeasure dimensions follow the shared base values.
    /// </summary>
    public class Ifc2X3UShapeProfile : Ifc2X3Profile
    {
		private readonly LengthMeasure _depth;
		private readonly LengthMeasure _flangeWidth;
		private readonly LengthMeasure _webThickness;
		private readonly LengthMeasure _flangeThickness;
		private readonly LengthMeasure _filletRadius;
		private readonly LengthMeasure _edgeRadius;
		private readonly LengthMeasure _flangeSlope;

		/// <summary>
		/// Order: depth, flange width, web thickness, flange thickness, fillet radius, edge radius,
		/// flange slope. All share one type, so a swapped pair still compiles.
		/// </summary>
		public Ifc2X3UShapeProfile(PositionVector origin, UnitVector referenceAxis, DirectionVector extrusionDirection, LengthMeasure extrusionLength, String profileName,
			LengthMeasure depth, LengthMeasure flangeWidth, LengthMeasure webThickness, LengthMeasure flangeThickness,
			LengthMeasure filletRadius, LengthMeasure edgeRadius, LengthMeasure flangeSlope): 
			base(origin, referenceAxis, extrusionDirection, extrusionLength, profileName)
		{
			_depth = depth;
			_flangeWidth = flangeWidth;
			_webThickness = webThickness;
			_flangeThickness = flangeThickness;
			_filletRadius = filletRadius;
			_edgeRadius = edgeRadius;
			// The flange slope is stored in a LengthMeasure like the lengths, and no conversion to
			// or from an angle happens here.
			_flangeSlope = flangeSlope;
		}

		/// <summary>
		/// This is the nominal depth in the X-direction
		/// </summary>
		public LengthMeasure Depth
		{
			get { return _depth; }
		}

		/// <summary>
		/// This is the nominal width in the Y-direction of the flange from toe to toe.
		/// </summary>
		public LengthMeasure FlangeWidth
		{
			get { return _flangeWidth; }
		}

		/// <summary>
		/// This is the thickness of the web.
		/// </summary>
		public LengthMeasure WebThickness
		{
			get { return _webThickness; }
		}

		/// <summary>
		/// This is the mean thickness of the flange.
		/// </summary>
		public LengthMeasure FlangeThickness
		{
			get { return _flangeThickness; }
		}

		/// <summary>
		/// This is the nominal inner radius between the web and the flange; it is the radius used to create the fillet for first cut.
		/// </summary>
		public LengthMeasure FilletRadius
		{
			get { return _filletRadius; }
		}

		/// <summary>
		/// This is the radius of curvature at the outer edge of the flange of the C-section.
		/// </summary>
		public LengthMeasure EdgeRadius
		{
			get { return _edgeRadius; }
		}

		/// <summary>
		/// This is the angle between the plane of the outer flange surface and the plane of the inner surface.
		/// </summary>
		public LengthMeasure FlangeSlope
		{
			get { return _flangeSlope; }
		}

    }
}
