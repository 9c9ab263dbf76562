/*
 * Declares read-only column reinforcement data: the bar kind, the hoop pitch, and for each of X
 * and Y a tie hoop pitch and a tie hoop count.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ReinforcementBarPitchOfColumn
/// </summary>
public interface Pset_ReinforcementBarPitchOfColumn {

  IfcText Description { get; }
  IfcLabel Reference { get; }
  PEnum_ReinforcementBarType ReinforcementBarType { get; }
  IfcPositiveLengthMeasure HoopBarPitch { get; }
  IfcPositiveLengthMeasure XDirectionTieHoopBarPitch { get; }
  /// <summary>
  /// The counts are IfcInteger, while the pitches are positive lengths.
  /// </summary>
  IfcInteger XDirectionTieHoopCount { get; }
  IfcPositiveLengthMeasure YDirectionTieHoopBarPitch { get; }
  IfcInteger YDirectionTieHoopCount { get; } }

}
