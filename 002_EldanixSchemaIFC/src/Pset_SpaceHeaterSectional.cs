/*
 * Read-only contract for sectional space heaters, exposing only the section count as an integer,
 * in the same shape as the panel heater interface.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Description("Specific property set for sectional space heaters.")]
	public interface Pset_SpaceHeaterSectional
	{
		#region Attributes
		IfcInteger NumberOfSections { get;}
		#endregion
	}
}
