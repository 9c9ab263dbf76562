/*
 * Extends Ifc2X3Profile with the sizes of a rectangular hollow section: the X and Y dimensions,
 * wall thickness, and inner and outer fillet radii. Placement, extrusion and profile name go to
 * the base constructor, and the five section sizes are kept here read-only.
 */
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data
{
	public class Ifc2X3RectangleHollowProfile : Ifc2X3Profile
	{
		private readonly LengthMeasure _dimensionX;
		private readonly LengthMeasure _dimensionY;
		private readonly LengthMeasure _wallThickness;
		private readonly LengthMeasure _innerFilletRadius;
		private readonly LengthMeasure _outerFilletRadius;

		/// <summary>
		/// The first five arguments are forwarded to the base class before the section sizes are
		/// stored. No relation between the sizes is enforced here, such as wall thickness versus
		/// the dimensions or fillet radii versus thickness.
		/// </summary>
		public Ifc2X3RectangleHollowProfile(PositionVector origin, UnitVector referenceAxis,
											DirectionVector extrusionDirection,
											LengthMeasure extrusionLength, string profileName, LengthMeasure dimensionX,
											LengthMeasure dimensionY, LengthMeasure wallThickness,
											LengthMeasure innerFilletRadius, LengthMeasure outerFilletRadius)
			: base(origin, referenceAxis, extrusionDirection, extrusionLength, profileName)
		{
			_dimensionX = dimensionX;
			_dimensionY = dimensionY;
			_wallThickness = wallThickness;
			_innerFilletRadius = innerFilletRadius;
			_outerFilletRadius = outerFilletRadius;
		}

		public LengthMeasure DimensionX
		{
			get { return _dimensionX; }
		}

		public LengthMeasure DimensionY
		{
			get { return _dimensionY; }
		}

		public LengthMeasure WallThickness
		{
			get { return _wallThickness; }
		}

		public LengthMeasure InnerFilletRadius
		{
			get { return _innerFilletRadius; }
		}

		public LengthMeasure OuterFilletRadius
		{
			get { return _outerFilletRadius; }
		}
	}
}
