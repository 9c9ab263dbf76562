/*
 * Declares settable per-occurrence manufacturer data: acquisition date as an IfcCalendarDate, and
 * bar code, serial number and batch reference as IfcIdentifier values.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ManufacturerOccurrence
/// </summary>
public interface Pset_ManufacturerOccurrence {

  IfcCalendarDate AcquisitionDate { get; set; }
  IfcIdentifier BarCode { get; set; }
  IfcIdentifier SerialNumber { get; set; }
  IfcIdentifier BatchReference { get; set; }
}

}
