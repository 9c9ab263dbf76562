/*
 * Contract for common system furniture element type data. Unlike the read-only property sets,
 * every member here has a setter, so callers can assign usage, group code, nominal sizes and
 * finishing through the interface.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_SystemFurnitureElementTypeCommon
	{
		#region Attributes
		IfcBoolean IsUsed
		{
			get;
			set;
		}
		
		
		IfcIdentifier GroupCode
		{
			get;
			set;
		}
		
		
		IfcPositiveLengthMeasure NominalWidth
		{
			get;
			set;
		}
		
		
		IfcPositiveLengthMeasure NominalHeight
		{
			get;
			set;
		}
		
		
		IfcLabel Finishing
		{
			get;
			set;
		}
		#endregion
	}
}
