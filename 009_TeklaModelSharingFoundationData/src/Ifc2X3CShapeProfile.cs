using System;
using System.Linq;

#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// C-section profile. The dimensions are positional LengthMeasure arguments of one type, so a
    /// swap compiles without warning.
    /// </summary>
    public class Ifc2X3CShapeProfile: Ifc2X3Profile
    {
		private readonly LengthMeasure _depth;
		private readonly LengthMeasure _width;
		private readonly LengthMeasure _wallThickness;
		private readonly LengthMeasure _girth;
		private readonly LengthMeasure _internalFilletRadius;

		/// <summary>
		/// Order after the base arguments: depth, width, wall thickness, girth, internal fillet
		/// radius.
		/// </summary>
		public Ifc2X3CShapeProfile(PositionVector origin, UnitVector referenceAxis, DirectionVector extrusionDirection, LengthMeasure extrusionLength, String profileName,
			LengthMeasure depth, LengthMeasure width, LengthMeasure wallThickness, LengthMeasure girth, LengthMeasure internalFilletRadius): 
			base(origin, referenceAxis, extrusionDirection, extrusionLength, profileName)
		{
			// Values are stored as given. Nothing checks that they are positive or consistent with
			// each other, for example that the fillet radius fits the wall.
			_depth = depth;
			_width = width;
			_wallThickness = wallThickness;
			_girth = girth;
			_internalFilletRadius = internalFilletRadius;
		}

		/// <summary>
		/// This is the nominal depth of the C-shape in its strong X direction from root to tip
		/// </summary>
		public LengthMeasure Depth
		{
			get { return _depth; }
		}

		/// <summary>
		/// This is the nominal width, in the Y-direction of the C-shape from heel to heel
		/// </summary>
		public LengthMeasure Width
		{
			get { return _width; }
		}

		/// <summary>
		/// This is the thickness of the web.
		/// </summary>
		public LengthMeasure WallThickness
		{
			get { return _wallThickness; }
		}

		/// <summary>
		/// This is the distance between the outer edges.
		/// </summary>
		public LengthMeasure Girth
		{
			get 
			{ 
				return _girth; 
			}
		}

		/// <summary>
		/// This is the nominal inner radius between the web and the flange; it is the radius used to create the fillets.
		/// </summary>
		/// <value>The internal fillet radius.</value>
		public LengthMeasure InternalFilletRadius
		{
			get 
			{
				return _internalFilletRadius; 
			}
		}

    }
}
