/*
 * Read-only contract for utility consumption, exposing heat, electricity, water, fuel and steam
 * each as a non-generic IfcTimeSeries.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_UtilityConsumption
	{
		#region Attributes
		IfcTimeSeries Heat { get;}
		IfcTimeSeries Electricity { get;}
		IfcTimeSeries Water { get;}
		IfcTimeSeries Fuel { get;}
		IfcTimeSeries Steam { get;}
		#endregion
	}
}
