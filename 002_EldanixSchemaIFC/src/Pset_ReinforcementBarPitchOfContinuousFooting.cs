/*
 * Declares read-only continuous footing reinforcement data: a description, a reference label, and
 * upper and lower crossing bar pitches as positive lengths.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ReinforcementBarPitchOfContinuousFooting
/// </summary>
public interface Pset_ReinforcementBarPitchOfContinuousFooting {

  IfcText Description { get; }
  IfcLabel Reference { get; }
  IfcPositiveLengthMeasure CrossingUpperBarPitch { get; }
  IfcPositiveLengthMeasure CrossingLowerBarPitch { get; }
}

}
