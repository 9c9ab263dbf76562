/*
 * Declares read-only beam reinforcement data: a description, a reference label, and stirrup and
 * spacing bar pitches as positive lengths.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ReinforcementBarPitchOfBeam
/// </summary>
public interface Pset_ReinforcementBarPitchOfBeam {

  IfcText Description { get; }
  IfcLabel Reference { get; }
  IfcPositiveLengthMeasure StirrupBarPitch { get; }
  IfcPositiveLengthMeasure SpacingBarBitch { get; }
}

}
