/*
 * Read-only contract for air release valves, exposing only whether the valve is automatic.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_ValveTypeAirRelease
	{
		#region Attributes
		IfcBoolean IsAutomatic { get;}
		#endregion
	}
}
