/*
 * Read-only contract for condenser history. Heat, coefficient, temperature and pressure members
 * are PTimeSeries of specific measures, while fouling resistance, UA curves and void fraction use
 * plain IfcTimeSeries.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_CondenserPHistory {
        PTimeSeries<IfcPowerMeasure> HeatRejectionRate { get; }
        /// <summary>
        /// Exterior and interior coefficients share one thermal transmittance type, so only the
        /// member name tells them apart.
        /// </summary>
        PTimeSeries<IfcThermalTransmittanceMeasure> ExteriorHeatTransferCoefficient { get; }
        PTimeSeries<IfcThermalTransmittanceMeasure> InteriorHeatTransferCoefficient { get; }
        IfcTimeSeries RefrigerantFoulingResistance { get; }
        /// <summary>Dew point of refrigerant vapor at a given pressure.</summary>
        PTimeSeries<IfcThermodynamicTemperatureMeasure> CondensingTemperature { get; }
        PTimeSeries<IfcThermodynamicTemperatureMeasure> LogarithmicMeanTemperatureDifference { get; }
        IfcTimeSeries UAcurves { get; }
        PTimeSeries<IfcPowerMeasure> CompressorCondenserHeatGain { get; }
        PTimeSeries<IfcPressureMeasure> CompressorCondenserPressureDrop { get; }
        IfcTimeSeries CondenserMeanVoidFraction { get; }
        IfcTimeSeries WaterFoulingResistance { get; }
    }

}
