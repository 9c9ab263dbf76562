/*
 * Settable contract for system furniture work surfaces: use purpose and shape description as
 * labels, an enumerated support type, and hanging height and nominal thickness as positive
 * lengths, all with getters and setters.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_SystemFurnitureElementTypeWorkSurface
	{
		#region Attributes
		IfcLabel UsePurpose
		{
			get;
			set;
		}
		
		
		PEnum_FurniturePanelType SupportType
		{
			get;
			set;
		}
		
		
		IfcPositiveLengthMeasure HangingHeight
		{
			get;
			set;
		}
		
		
		IfcPositiveLengthMeasure NominalThickness
		{
			get;
			set;
		}
		
		
		IfcLabel ShapeDescription
		{
			get;
			set;
		}
		#endregion
	}
}
