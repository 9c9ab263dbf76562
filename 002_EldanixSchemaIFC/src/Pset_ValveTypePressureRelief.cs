/*
 * Read-only contract for pressure relief valves, exposing only the relief pressure.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_ValveTypePressureRelief
	{
		#region Attributes
		IfcPressureMeasure ReliefPressure { get;}
		#endregion
	}
}
