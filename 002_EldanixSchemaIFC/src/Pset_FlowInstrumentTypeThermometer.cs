/*
 * Exposes a thermometer's kind and display size as read-only values, grouped under a Category
 * label for tools that read System.ComponentModel metadata.
 */
#pragma warning disable 1591
using System.ComponentModel;
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_FlowInstrumentTypeThermometer
/// </summary>
[Category("Thermometer")]
public interface Pset_FlowInstrumentTypeThermometer {

    PEnum_ThermometerType ThermometerType { get; }
    IfcPositiveLengthMeasure DisplaySize { get; }
}
}
