/*
 * A profile defined only by a radius on top of the shared origin, axes, extrusion and name that it
 * passes to Ifc2X3Profile.
 */
using System;

#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
    public class Ifc2X3CircleProfile : Ifc2X3Profile
    {
		private readonly LengthMeasure _radius;

		/// <summary>
		/// The first five arguments go unchanged to the base constructor. Only the radius is stored
		/// here.
		/// </summary>
		public Ifc2X3CircleProfile(PositionVector origin, UnitVector referenceAxis, DirectionVector extrusionDirection, LengthMeasure extrusionLength, String profileName, LengthMeasure radius):
			base(origin, referenceAxis, extrusionDirection, extrusionLength, profileName)
		{
			_radius = radius;
		}

		public LengthMeasure Radius
		{
			get 
			{
				return _radius;
			}
		}

    }
}
