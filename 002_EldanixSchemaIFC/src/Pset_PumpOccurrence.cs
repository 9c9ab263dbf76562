#pragma warning disable 1591
using System.ComponentModel;
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Common property set for pump occurrences.
///  Generated From:
/// Pset_PumpOccurrence
/// </summary>
[Description("Common property set for pump occurrences.")]
public interface Pset_PumpOccurrence {

  /// <summary>
  /// Impeller diameter must be a positive length; base and drive connection kinds come from their
  /// enums.
  /// </summary>
  IfcPositiveLengthMeasure ImpellerDiameter { get; }
  PEnum_PumpBaseType BaseType { get; }  
  PEnum_PumpDriveConnectionType DriveConnectionType { get; }
}

}
