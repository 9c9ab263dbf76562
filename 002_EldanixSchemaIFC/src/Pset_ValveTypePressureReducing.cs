/*
 * Read-only contract for pressure reducing valves, exposing upstream and downstream pressure as
 * pressure measures.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_ValveTypePressureReducing
	{
		#region Attributes
		IfcPressureMeasure UpstreamPressure { get;}
		IfcPressureMeasure DownstreamPressure { get;}
		#endregion
	}
}
