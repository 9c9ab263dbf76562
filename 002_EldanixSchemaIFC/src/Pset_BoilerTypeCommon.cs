using System.Collections.Generic;
using System.Linq;

namespace Eldanix.Schema.IFC {
    /// <summary>
    /// Type values for a boiler. Curves and efficiencies are held as lists of reals, not as series.
    /// </summary>
    public interface Pset_BoilerTypeCommon {
        IfcPressureMeasure PressureRating { get; }
        /// <summary>Required for control algorithms.</summary>
        PEnum_BoilerOperatingMode OperatingMode { get; }
        IfcMaterial Material { get; }
        IfcAreaMeasure /* Used by REQ_ASHRAE_90_1_TABLE_6.8.1C */ HeatTransferSurfaceArea { get; }
        /// <summary>
        /// The part load ratio bounds are plain reals, so their type enforces no range.
        /// </summary>
        PBound<IfcReal> NominalPartLoadRatio { get; }
        PBound<IfcThermodynamicTemperatureMeasure> WaterInletTemperatureRange { get; }
        /// <summary>Permit utilization of time of use rates.</summary>
        IfcVolumeMeasure WaterStorageCapacity { get; }
        IfcBoolean IsWaterStorageHeater { get; }
        IfcMassMeasure Weight { get; }
        /// <summary>Used to calculate primary energy consumption.</summary>
        System.Collections.Generic.IList<IfcReal> PartialLoadEfficiencyCurves { get; }
        /// <summary>Used by REQ_ASHRAE_90_1_TABLE_6.8.1C.</summary>
        System.Collections.Generic.IList<IfcReal> NominalEfficiency { get; }
        /// <summary>Used to calculate heat gain, e.g. via flue losses and radiation from boiler shell.</summary>
        System.Collections.Generic.IList<IfcReal> HasOutput { get; }
        /// <summary>
        /// Inlet and outlet temperature ranges are both lower and upper bounds.
        /// </summary>
        PBound<IfcThermodynamicTemperatureMeasure> OutletTemperatureRange { get; }
        IfcPowerMeasure NominalEnergyConsumption { get; }
    }

}
