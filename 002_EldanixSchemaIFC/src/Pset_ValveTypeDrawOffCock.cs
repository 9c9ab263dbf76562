/*
 * Read-only contract for draw-off cock valves, exposing only a hose union flag.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_ValveTypeDrawOffCock
	{
		#region Attributes
		IfcBoolean HasHoseUnion { get;}
		#endregion
	}
}
