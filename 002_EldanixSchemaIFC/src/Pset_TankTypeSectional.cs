/*
 * Read-only contract for sectional tank types: an integer section count and each section's length
 * and width as positive lengths.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_TankTypeSectional
	{
		#region Attributes
		IfcInteger NumberOfSections { get;}
		IfcPositiveLengthMeasure SectionLength { get;}
		IfcPositiveLengthMeasure SectionWidth { get;}
		#endregion
	}
}
