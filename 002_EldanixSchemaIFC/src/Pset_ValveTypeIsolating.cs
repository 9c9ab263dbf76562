/*
 * Read-only contract for isolating valves: a normally-open flag and an enumerated isolating
 * purpose.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_ValveTypeIsolating
	{
		#region Attributes
		IfcBoolean IsNormallyOpen { get;}
		PEnum_IsolatingPurpose IsolatingPurpose { get;}
		#endregion
	}
}
