#pragma warning disable 1591
using System.ComponentModel;
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Common property set for flow meter occurrences.
///  Generated From:
/// Pset_FlowMeterOccurrence
/// </summary>
[Description("Common property set for flow meter occurrences.")]
public interface Pset_FlowMeterOccurrence {

  /// <summary>
  /// The Description attribute repeats the summary text, so editing one without the other leaves
  /// the display and the docs disagreeing.
  /// </summary>
  PEnum_FlowMeterPurpose Purpose { get; }
}

}
