/*
 * Read-only contract for expansion tank types: charge pressure, pressure regulator setting and
 * relief valve setting, each a pressure measure.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_TankTypeExpansion
	{
		#region Attributes
		IfcPressureMeasure ChargePressure { get;}
		IfcPressureMeasure PressureRegulatorSetting { get;}
		IfcPressureMeasure ReliefValveSetting { get;}
		#endregion
	}
}
