/*
 * Declares read-only wall reinforcement data: the bar allocation kind, vertical, horizontal and
 * spacing bar pitches as positive lengths, plus a description and a reference.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ReinforcementBarPitchOfWall
/// </summary>
public interface Pset_ReinforcementBarPitchOfWall {

  IfcText Description { get; }
  IfcLabel Reference { get; }
  PEnum_ReinforcementBarAllocationType BarAllocationType { get; }
  IfcPositiveLengthMeasure VerticalBarPitch { get; }
  IfcPositiveLengthMeasure HorizontalBarPitch { get; }  
  IfcPositiveLengthMeasure SpacingBarPitch { get; }
}

}
