/*
 * Declares settable manufacturer data for a product type: article number, model reference and
 * label, manufacturer, production year, and shipping and operating weights.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ManufacturerTypeInformation
/// </summary>
public interface Pset_ManufacturerTypeInformation {

  IfcIdentifier ArticleNumber { get; set; }
  IfcLabel ModelReference { get; set; }
  IfcLabel ModelLabel { get; set; }
  IfcLabel Manufacturer { get; set; }
  /// <summary>
  /// ProductionYear is an IfcLabel, so it holds text rather than a number.
  /// </summary>
  IfcLabel ProductionYear { get; set; }
  IfcMassMeasure ShippingWeight { get; set; }
  IfcMassMeasure OperatingWeight { get; set; }
}

}
