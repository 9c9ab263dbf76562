/*
 * Read-only contract for hydronic coil type properties. It holds a pressure PBound, coolant and
 * connection enumerations, several surface areas, a fluid material, two IfcReal-to-IfcReal tables
 * and heat ratio values.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_CoilTypeHydronic {
        PBound<IfcPressureMeasure> FluidPressureRange { get; }
        /// <summary> Similar to AirToAirHeatRecoveryTypeCommon.MediaMaterial </summary>
        PEnum_CoilCoolant CoilCoolant { get; }
        PEnum_CoilConnectionDirection CoilConnectionDirection { get; }
        PEnum_CoilFluidArrangement CoilFluidArrangement { get; }
        IfcAreaMeasure CoilFaceArea { get; }
        IfcAreaMeasure HeatExchangeSurfaceArea { get; }
        IfcAreaMeasure PrimarySurfaceArea { get; }
        IfcAreaMeasure SecondarySurfaceArea { get; }
        IfcMaterial Fluid { get; }
        /// <summary>
        /// Both curve tables pair IfcReal with IfcReal, so their types carry no units.
        /// </summary>
        PTable<IfcReal, IfcReal> TotalUACurves { get; }
        PTable<IfcReal, IfcReal> WaterPressureDropCurve { get; }
        IfcPositiveRatioMeasure BypassFactor { get; }
        IfcReal SensibleHeatRatio { get; }
        IfcPositiveRatioMeasure WetCoilFraction { get; }
    }

}
