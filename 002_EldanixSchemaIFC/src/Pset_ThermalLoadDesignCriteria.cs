/*
 * Read-only contract for thermal load design criteria: occupancy diversity, outside air per person
 * as a volumetric flow, receptacle and lighting load intensities as plain reals, and two positive
 * ratios for the share of appliance load to radiant and of lighting load to return air.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_ThermalLoadDesignCriteria
	{
		#region Attributes
		IfcPositiveRatioMeasure OccupancyDiversity { get;}
		IfcVolumetricFlowRateMeasure OutsideAirPerPerson { get;}
		IfcReal ReceptacleLoadIntensity { get;}
		IfcPositiveRatioMeasure AppliancePercentLoadToRadiant { get;}
		IfcReal LightingLoadIntensity { get;}
		IfcPositiveRatioMeasure LightingPercentLoadToReturnAir { get;}
		#endregion
	}
}
