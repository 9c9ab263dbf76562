/*
 * Read-only contract for compressor history, made up mostly of plain IfcTimeSeries efficiency and
 * heat gain series. Shaft and input power are power-typed PTimeSeries, and the full load ratio
 * curve is a list of reals.
 */
using System.Collections.Generic;
using System.Linq;

namespace Eldanix.Schema.IFC {
    public interface Pset_CompressorPHistory {
        IfcTimeSeries CompressorCapacity { get; }
        IfcTimeSeries EnergyEfficiencyRatio { get; }
        IfcTimeSeries CoefficientOfPerformance { get; }
        IfcTimeSeries VolumetricEfficiency { get; }
        /// <summary>ISO 5149 Ed 3 3.19.</summary>
        IfcTimeSeries CompressionEfficiency { get; }
        IfcTimeSeries MechanicalEfficiency { get; }
        IfcTimeSeries IsentropicEfficiency { get; }
        IfcTimeSeries CompressorTotalEfficiency { get; }
        PTimeSeries<IfcPowerMeasure> ShaftPower { get; }                    // csv_compressor_shaft_power, ISO 5149 Ed 3 3.7.
        /// <summary>Derived from CompressorTotalEfficiency and ShaftPower. ISO 5149 Ed 3 6.5.2.</summary>
        PTimeSeries<IfcPowerMeasure> InputPower { get; }
        IfcTimeSeries LubricantPumpHeatGain { get; }
        IfcTimeSeries FrictionHeatGain { get; }
        IfcTimeSeries CompressorTotalHeatGain { get; }
        /// <summary>
        /// Only a getter is declared, yet the returned IList can still let callers add, remove or
        /// replace entries.
        /// </summary>
        System.Collections.Generic.IList<IfcReal> FullLoadRatioCurve { get; }
    }

}
