/*
 * Read-only contract for air conditioning unit types: sensible and latent cooling capacity,
 * heating capacity, cooling and heating efficiencies as positive ratios, condenser flow with
 * entering and leaving temperatures, and outside airflow.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_UnitaryEquipmentTypeAirConditioningUnit
	{
		#region Attributes
		IfcPowerMeasure SensibleCoolingCapacity { get;}
		IfcPowerMeasure LatentCoolingCapacity { get;}
		IfcPositiveRatioMeasure CoolingEfficiency { get;}
		IfcPowerMeasure HeatingCapacity { get;}
		IfcPositiveRatioMeasure HeatingEfficiency { get;}
		/// <summary>
		/// The condenser flow and its two temperatures are separate members, and the interface does
		/// not derive one from another.
		/// </summary>
		IfcVolumetricFlowRateMeasure CondenserFlowrate { get;}
		IfcThermodynamicTemperatureMeasure CondenserEnteringTemperature { get;}
		IfcThermodynamicTemperatureMeasure CondenserLeavingTemperature { get;}
		IfcVolumetricFlowRateMeasure OutsideAirFlowrate { get;}
		#endregion
	}
}
