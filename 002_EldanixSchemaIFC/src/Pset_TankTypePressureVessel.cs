/*
 * Read-only contract for pressure vessel tank types, with the same three pressure members, names
 * and types as the expansion tank interface.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_TankTypePressureVessel
	{
		#region Attributes
		IfcPressureMeasure ChargePressure { get;}
		IfcPressureMeasure PressureRegulatorSetting { get;}
		IfcPressureMeasure ReliefValveSetting { get;}
		#endregion
	}
}
