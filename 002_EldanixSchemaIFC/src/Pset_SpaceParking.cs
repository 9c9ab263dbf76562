/*
 * Read-only contract for parking spaces, exposing only a handicap accessibility flag.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Category("Parking")]
	public interface Pset_SpaceParking
	{
		#region Attributes
		IfcBoolean HandicapAccessible { get;}
		#endregion
	}
}
