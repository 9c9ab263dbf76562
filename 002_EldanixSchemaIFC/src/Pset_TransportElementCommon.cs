/*
 * Read-only contract for transport elements: a reference identifier and a flag for use as a fire
 * exit.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Category("Transport")]
	public interface Pset_TransportElementCommon
	{
		#region Attributes
		IfcIdentifier Reference { get;}
		IfcBoolean FireExit { get;}
		#endregion
	}
}
