/*
 * A list of performance counters that XML-serializes under a PerformanceCounters root element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Tekla.Diagnostics
{
  [XmlRoot("PerformanceCounters")]
  public sealed class PerformanceCounterCollection : List<PerformanceCounter>
  {
  }
}
