/*
 * Read-only contract for compressor type properties: power source and refrigerant class
 * enumerations, refrigerant material, part load limits, speed, capacities, shaft power and a hot
 * gas bypass flag.
 */
using System.Linq;

namespace Eldanix.Schema.IFC {
    public interface Pset_CompressorTypeCommon {
        PEnum_CompressorTypePowerSource PowerSource { get; }
        /// <summary>UL classification that matches fluid flow with pressure drop.</summary>
        PEnum_RefrigerantClass RefrigerantClass { get; }       // Derived from RefrigerantType
        IfcMaterial RefrigerantType { get; }
        /// <summary>
        /// Minimum and maximum part load ratios are two separate members rather than one PBound.
        /// </summary>
        IfcPositiveRatioMeasure MinimumPartLoadRatio { get; }
        IfcPositiveRatioMeasure MaximumPartLoadRatio { get; }
        IfcRotationalFrequencyMeasure CompressorSpeed { get; }
        IfcPowerMeasure /* csv_nominal_capacity */ NominalCapacity { get; }
        IfcPowerMeasure IdealCapacity { get; }
        IfcPowerMeasure IdealShaftPower { get; }
        IfcBoolean HasHotGasBypass { get; }
    }

}
