/*
 * Read-only contract for a space's lighting needs: a flag for artificial lighting and a required
 * illuminance value.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Category("Lighting Requirements")]
	public interface Pset_SpaceLightingRequirements
	{
		#region Attributes
		IfcBoolean ArtificialLighting { get;}
		IfcIlluminanceMeasure Illuminance { get;}
		#endregion
	}
}
