/*
 * Read-only contract for waste terminal types, exposing only a reference identifier.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_WasteTerminalTypeCommon
	{
		#region Attributes
		IfcIdentifier Reference { get;}
		#endregion
	}
}
