/*
 * Read-only contract for parking aisles, exposing only a flag for one-way use.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Category("Parking Aisle")]
	public interface Pset_SpaceParkingAisle
	{
		#region Attributes
		IfcBoolean IsOneWay { get;}
		#endregion
	}
}
