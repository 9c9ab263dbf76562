/*
 * Declares one settable value, the mean time between failure as an IfcTimeMeasure.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_Reliability
/// </summary>
public interface Pset_Reliability {

  IfcTimeMeasure MeanTimeBetweenFailure { get; set; }
}

}
