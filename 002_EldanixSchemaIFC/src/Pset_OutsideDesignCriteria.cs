/*
 * Declares read-only outdoor design conditions: heating and cooling dry- and wet-bulb temperatures
 * with their design days, weather station and data date, thermal exposure, and prevailing wind
 * direction and speed.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_OutsideDesignCriteria
/// </summary>
public interface Pset_OutsideDesignCriteria {

  IfcThermodynamicTemperatureMeasure HeatingDryBulb { get; }
  IfcThermodynamicTemperatureMeasure HeatingWetBulb { get; }
  IfcCalendarDate HeatingDesignDay { get; }
  IfcThermodynamicTemperatureMeasure CoolingDryBulb { get; }
  IfcThermodynamicTemperatureMeasure CoolingWetBulb { get; }
  IfcCalendarDate CoolingDesignDay { get; }
  /// <summary>
  /// The weather station is free IfcText, while the three dates are IfcCalendarDate values.
  /// </summary>
  IfcText WeatherDataStation { get; }  
  IfcCalendarDate WeatherDataDate { get; }
  PEnum_BuildingThermalExposure BuildingThermalExposure { get; }
  IfcPlaneAngleMeasure PrevailingWindDirection { get; }
  IfcLinearVelocityMeasure PrevailingWindVelocity { get; }
}

}
