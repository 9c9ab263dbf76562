/*
 * Read-only contract for gas taps, with the same single hose union flag as the draw-off cock
 * interface.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_ValveTypeGasTap
	{
		#region Attributes
		IfcBoolean HasHoseUnion { get;}
		#endregion
	}
}
