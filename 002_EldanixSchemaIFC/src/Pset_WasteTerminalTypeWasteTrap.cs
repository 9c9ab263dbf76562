/*
 * Read-only contract for waste traps: a trap type named WasteTrapType here, and outlet and inlet
 * connection sizes.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_WasteTerminalTypeWasteTrap
	{
		#region Attributes
		PEnum_TrapType WasteTrapType { get;}
		IfcPositiveLengthMeasure OutletConnectionSize { get;}
		IfcPositiveLengthMeasure InletConnectionSize { get;}
		#endregion
	}
}
