/*
 * Settable contract for system furniture panel types: an opening flag, an enumerated panel type
 * and a nominal thickness, each readable and assignable through the interface.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_SystemFurnitureElementTypePanel
	{
		#region Attributes
		IfcBoolean HasOpening
		{
			get;
			set;
		}
		
		
		PEnum_FurniturePanelType FurniturePanelType
		{
			get;
			set;
		}
		
		
		IfcPositiveLengthMeasure NominalThickness
		{
			get;
			set;
		}
		#endregion
	}
}
