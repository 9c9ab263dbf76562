/*
 * Read-only contract for air handler types: enumerated construction, enumerated fan coil
 * arrangement, and a dual deck flag.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_UnitaryEquipmentTypeAirHandler
	{
		#region Attributes
		PEnum_AirHandlerConstruction AirHandlerConstruction { get;}
		PEnum_AirHandlerFanCoilArrangement AirHandlerFanCoilArrangement { get;}
		IfcBoolean DualDeck { get;}
		#endregion
	}
}
