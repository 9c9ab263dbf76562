/*
 * Declares a read-only view of a sprinkler terminal's property set. Implementers expose kind,
 * activation, response, discharge, pressure and material values, and callers can only read them
 * through this interface.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_FireSuppressionTerminalTypeSprinkler
/// </summary>
public interface Pset_FireSuppressionTerminalTypeSprinkler {

  PEnum_SprinklerType SprinklerType { get; }
  PEnum_SprinklerActivation SprinklerActivation { get; }
  PEnum_SprinklerResponse SprinklerResponse { get; }
  /// <summary>
  /// In IFC, numeric measures such as this temperature carry no unit of their own; the project's
  /// unit assignment decides how they are read.
  /// </summary>
  IfcThermodynamicTemperatureMeasure ActivationTemperature { get; }
  IfcAreaMeasure CoverageArea { get; }
  IfcBoolean HasDeflector { get; }
  PEnum_SprinklerBulbLiquidColor BulbLiquidColor { get; }
  IfcVolumetricFlowRateMeasure DischargeFlowRate { get; }
  IfcPressureMeasure ResidualFlowingPressure { get; }
  IfcReal DischargeCoefficient { get; }
  IfcPressureMeasure MaximumWorkingPressure { get; }
  IfcPositiveLengthMeasure ConnectionSize { get; }
  IfcMaterial FrameMaterial { get; }
  IfcMaterial DeflectorMaterial { get; }
}

}
