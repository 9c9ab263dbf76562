/*
 * Read-only contract for a space's occupancy requirements: a type label, typical and peak occupant
 * counts, time per day, area per occupant, minimum headroom and an outlook flag.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Category("Occupancy Requirements")]
	public interface Pset_SpaceOccupancyRequirements
	{
		#region Attributes
		IfcLabel OccupancyType { get;}
		IfcCountMeasure OccupancyNumber { get;}
		IfcCountMeasure OccupancyNumberPeak { get;}
		IfcTimeMeasure OccupancyTimePerDay { get;}
		IfcAreaMeasure AreaPerOccupant { get;}
		IfcLengthMeasure MinimumHeadroom { get;}
		IfcBoolean IsOutlookDesirable { get;}
		#endregion
	}
}
