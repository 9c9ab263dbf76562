/*
 * Declares read-only pipe fitting type data. Subtype, material, pressure class and unit weight are
 * single values, pressure and temperature ranges are PBound values, and diameters and end
 * treatments are property lists.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_PipeFittingTypeCommon
/// </summary>
public interface Pset_PipeFittingTypeCommon {

  IfcLabel SubType { get; }
  IfcMaterial Material { get; }
  IfcPressureMeasure PressureClass { get; }
  IfcMassMeasure UnitWeight { get; }
  PBound<IfcPressureMeasure> PressureRange { get; }
  PBound<IfcThermodynamicTemperatureMeasure> TemperatureRange { get; }
  /// <summary>
  /// The diameters are IfcPropertyListValue members, so each can carry a list of values instead of
  /// one.
  /// </summary>
  IfcPropertyListValue<IfcPositiveLengthMeasure> NominalDiameter { get; }
  IfcPropertyListValue<IfcPositiveLengthMeasure> InnerDiameter { get; }
  IfcPropertyListValue<IfcPositiveLengthMeasure> OuterDiameter { get; }
  IfcPropertyListValue<IfcLabel> EndStyleTreatment { get; }
  IfcReal FittingLossFactor { get; } 
}
}
