/*
 * Exposes a pressure gauge's gauge kind and display size as read-only values, and the Category
 * attribute groups the interface for tools that read System.ComponentModel metadata.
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
/// Pset_FlowInstrumentTypePressureGauge
/// </summary>
[Category("Pressure Guage")]
public interface Pset_FlowInstrumentTypePressureGauge {

    PEnum_PressuresGaugeType PressureGaugeType { get; }
    IfcPositiveLengthMeasure DisplaySize { get; }
}

}
