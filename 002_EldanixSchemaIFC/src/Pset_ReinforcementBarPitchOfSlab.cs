/*
 * Declares read-only slab bar pitches, plus a description and a reference. The twelve positive
 * lengths cover each combination of long or short direction, top or lower layer, and outside,
 * inside-centre or inside-end zone.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ReinforcementBarPitchOfSlab
/// </summary>
public interface Pset_ReinforcementBarPitchOfSlab {

  IfcText Description { get; }
  IfcLabel Reference { get; }
  IfcPositiveLengthMeasure LongOutsideTopBarPitch { get; }
  IfcPositiveLengthMeasure LongInsideCenterTopBarPitch { get; }
  IfcPositiveLengthMeasure LongInsideEndTopBarPitch { get; } 
  IfcPositiveLengthMeasure ShortOutsideTopBarPitch { get; }
  IfcPositiveLengthMeasure ShortInsideCenterTopBarPitch { get; }
  IfcPositiveLengthMeasure ShortInsideEndTopBarPitch { get; }
  /// <summary>
  /// The lower-layer members repeat the top-layer pattern in the same order: long outside, centre
  /// and end, then short outside, centre and end.
  /// </summary>
  IfcPositiveLengthMeasure LongOutsideLowerBarPitch { get; }
  IfcPositiveLengthMeasure LongInsideCenterLowerBarPitch { get; }
  IfcPositiveLengthMeasure LongInsideEndLowerBarPitch { get; } 
  IfcPositiveLengthMeasure ShortOutsideLowerBarPitch { get; }
  IfcPositiveLengthMeasure ShortInsideCenterLowerBarPitch { get; }
  IfcPositiveLengthMeasure ShortInsideEndLowerBarPitch { get; }
}
}
