/*
 * Read-only contract for panel space heaters, exposing only the panel count as an integer.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	/// <summary>
	/// Description attaches a readable summary that tools can show through System.ComponentModel
	/// reflection.
	/// </summary>
	[Description("Specific property set for panel space heaters.")]
	public interface Pset_SpaceHeaterPanel
	{
		#region Attributes
		IfcInteger NumberOfPanels { get;}
		#endregion
	}
}
