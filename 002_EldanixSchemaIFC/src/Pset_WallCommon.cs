/*
 * Read-only contract for common wall data: a reference, acoustic and fire rating labels, surface
 * spread of flame, thermal transmittance, and boolean flags for combustibility, external position,
 * extension to structure, load bearing and compartmentation.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_WallCommon
	{
		#region Attributes
		IfcIdentifier Reference { get;}
		IfcLabel AcousticRating { get;}
		IfcLabel FireRating { get;}
		IfcBoolean Combustible { get;}
		IfcLabel SurfaceSpreadOfFlame { get;}
		IfcThermalTransmittanceMeasure ThermalTransmittance { get;}
		IfcBoolean IsExternal { get;}
		IfcBoolean ExtendToStructure { get;}
		IfcBoolean LoadBearing { get;}
		IfcBoolean Compartmentation { get;}
		#endregion
	}
}
