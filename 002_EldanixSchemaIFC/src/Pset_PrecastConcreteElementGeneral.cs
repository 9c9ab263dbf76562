/*
 * Declares read-only production and handling data for a precast concrete element: lot and serial
 * identifiers, weight and volumes, tolerance class, required strengths at stages, tendon data and
 * transport support.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_PrecastConcreteElementGeneral
/// </summary>
public interface Pset_PrecastConcreteElementGeneral {

  IfcLabel TypeDesignator { get; }
  IfcIdentifier ProductionLotId { get; }
  IfcIdentifier SerialNumber { get; }
  IfcMassMeasure ElementWeight { get; }
  IfcVolumeMeasure ElementGrossVolume { get; }
  IfcVolumeMeasure ElementNetVolume { get; }
  IfcPositiveLengthMeasure CornerChamfer { get; }
  IfcLabel ManufacturingToleranceClass { get; }
  /// <summary>
  /// The strengths at stripping, lifting, release and transport are IfcPressureMeasure values, read
  /// in the project's pressure unit.
  /// </summary>
  IfcPressureMeasure FormStrippingStrength { get; }
  IfcPressureMeasure LiftingStrength { get; }
  IfcPressureMeasure ReleaseStrength { get; }
  IfcPositiveLengthMeasure MinimumAllowableSupportLength { get; }
  IfcPressureMeasure InitialTension { get; }
  IfcPositiveRatioMeasure TendonRelaxation { get; }
  IfcPressureMeasure TransportationStrength { get; }
  IfcText SupportDuringTransportDescription { get; }
  IfcExternalReference SupportDuringTransportDocReference { get; }
  IfcLabel HollowCorePlugging { get; }

}

}
