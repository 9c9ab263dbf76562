/*
 * Declares read-only light fixture values, from source count and wattage to mounting, placing and
 * maintenance data, under a Category label.
 */
#pragma warning disable 1591
using System.ComponentModel;
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_LightFixtureTypeCommon
/// </summary>
[Category("Light Fixture")]
public interface Pset_LightFixtureTypeCommon {

  IfcInteger NumberOfSources { get; }
  IfcPowerMeasure TotalWattage { get; }
  PEnum_LightFixtureMountingType LightFixtureMountingType { get; }
  PEnum_LightFixturePlacingType LightFixturePlacingType { get; }
  IfcReal MaintenanceFactor { get; }
  IfcText ManufacturersSpecificInformation { get; }
  /// <summary>
  /// Here this is an IfcClassificationReference, while the manufacturer type set types
  /// ArticleNumber as an IfcIdentifier.
  /// </summary>
  IfcClassificationReference ArticleNumber { get; }
}

}
