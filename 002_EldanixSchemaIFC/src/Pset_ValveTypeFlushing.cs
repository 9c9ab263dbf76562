/*
 * Read-only contract for flushing valves: a volumetric flushing rate and flags for an integral
 * shut-off device and for high pressure.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_ValveTypeFlushing
	{
		#region Attributes
		IfcVolumetricFlowRateMeasure FlushingRate { get;}
		IfcBoolean HasIntegralShutOffDevice { get;}
		IfcBoolean IsHighPressure { get;}
		#endregion
	}
}
