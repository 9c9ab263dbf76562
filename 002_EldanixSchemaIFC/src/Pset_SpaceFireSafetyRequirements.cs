/*
 * Read-only contract for a space's fire safety requirements. Three text labels cover use and risk,
 * and five boolean flags cover storage, exits, sprinklers and pressurization.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Category("Fire Safety Requirements")]
	public interface Pset_SpaceFireSafetyRequirements
	{
		#region Attributes
		IfcLabel MainFireUse { get;}
		IfcLabel AncillaryFireUse { get;}
		IfcLabel FireRiskFactor { get;}
		IfcBoolean FlammableStorage { get;}
		IfcBoolean FireExit { get;}
		IfcBoolean SprinklerProtection { get;}
		IfcBoolean SprinklerProtectionAutomatic { get;}
		IfcBoolean AirPressurization { get;}
		#endregion
	}
}
