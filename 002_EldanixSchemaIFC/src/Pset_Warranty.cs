/*
 * Settable contract for warranty data: identifier, start and end dates, an extended-warranty flag,
 * a period, a point-of-contact organization, and free-text content and exclusions, each with a
 * getter and setter.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_Warranty
	{
		#region Attributes
		IfcIdentifier WarrantyIdentifier
		{
			get;
			set;
		}
		
		
		/// <summary>
		/// The interface does not link start date, end date and WarrantyPeriod, so each setter
		/// accepts any value and keeping the three consistent falls to the implementer.
		/// </summary>
		IfcCalendarDate WarrantyStartDate
		{
			get;
			set;
		}
		
		
		IfcCalendarDate WarrantyEndDate
		{
			get;
			set;
		}
		
		
		IfcBoolean IsExtendedWarranty
		{
			get;
			set;
		}
		
		
		IfcTimeMeasure WarrantyPeriod
		{
			get;
			set;
		}
		
		
		IfcOrganization PointOfContact
		{
			get;
			set;
		}
		
		
		IfcText WarrantyContent
		{
			get;
			set;
		}
		
		
		IfcText Exclusions
		{
			get;
			set;
		}
		#endregion
	}
}
