using System;
using System.Linq;

#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// L-section profile with six positional LengthMeasure dimensions after the shared base values.
    /// </summary>
    public class Ifc2X3LShapeProfile : Ifc2X3Profile
    {
		private readonly LengthMeasure _depth;
		private readonly LengthMeasure _width;
		private readonly LengthMeasure _thickness;
		private readonly LengthMeasure _filletRadius;
		private readonly LengthMeasure _edgeRadius;
		private readonly LengthMeasure _legSlope;

		/// <summary>
		/// Order: depth, width, thickness, fillet radius, edge radius, leg slope. All share one
		/// type, so a swapped pair still compiles.
		/// </summary>
		public Ifc2X3LShapeProfile(PositionVector origin, UnitVector referenceAxis, DirectionVector extrusionDirection, LengthMeasure extrusionLength, String profileName,
			LengthMeasure depth, LengthMeasure width, LengthMeasure thickness, LengthMeasure filletRadius, LengthMeasure edgeRadius, LengthMeasure legSlope): 
			base(origin, referenceAxis, extrusionDirection, extrusionLength, profileName)
		{
			_depth = depth;
			_width = width;
			_thickness = thickness;
			_filletRadius = filletRadius;
			_edgeRadius = edgeRadius;
			// The leg slope is held as a LengthMeasure like the lengths, and no conversion happens
			// here.
			_legSlope = legSlope;
		}

		/// <summary>
		/// This is the nominal depth in the Y-direction from root to tip.
		/// </summary>
		public LengthMeasure Depth
		{
			get { return _depth; }
		}

		/// <summary>
		/// This is the nominal width in the X-direction from toe to toe.
		/// </summary>
		public LengthMeasure Width
		{
			get { return _width; }
		}

		/// <summary>
		/// This is the thickness.
		/// </summary>
		public LengthMeasure Thickness
		{
			get { return _thickness; }
		}

		/// <summary>
		/// Radius at the root of the flange.
		/// </summary>
		public LengthMeasure FilletRadius
		{
			get { return _filletRadius; }
		}

		/// <summary>
		/// Radius at the edge of the flange.
		/// </summary>
		public LengthMeasure EdgeRadius
		{
			get { return _edgeRadius; }
		}

		/// <summary>
		/// Slope of the leg.
		/// </summary>
		public LengthMeasure LegSlope
		{
			get { return _legSlope; }
		}

    }
}
