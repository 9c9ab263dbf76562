/*
 * Declares read-only flow meter values: a readout kind plus two IfcBoolean flags, RemoteReading
 * and IsMain.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_FlowMeterTypeCommon
/// </summary>
public interface Pset_FlowMeterTypeCommon {

  PEnum_MeterReadOutType ReadOutType { get; }
  IfcBoolean RemoteReading { get; }
  IfcBoolean IsMain { get; }
}

}
