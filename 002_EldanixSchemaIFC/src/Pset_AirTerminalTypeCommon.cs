/*
 * Read-only contract for common air terminal type properties. It mixes enumerated classifications
 * and single measures with PBound ranges for flow and temperature, and a PTable that pairs flow
 * rate with a positive ratio.
 */
using System.Linq;

namespace Eldanix.Schema.IFC {
    public interface Pset_AirTerminalTypeCommon {
        PEnum_AirTerminalShape Shape { get; }
        PEnum_AirTerminalFlowPattern FlowPattern { get; }
        /// <summary>
        /// Flow and temperature ranges are PBound values, unlike the single-valued range members on
        /// the air terminal box type.
        /// </summary>
        PBound<IfcVolumetricFlowRateMeasure> AirFlowrateRange { get; }
        PBound<IfcThermodynamicTemperatureMeasure> TemperatureRange { get; }
        PEnum_AirTerminalDischargeDirection DischargeDirection { get; }
        IfcLengthMeasure ThrowLength { get; }
        IfcReal AirDiffusionPerformanceIndex { get; }
        IfcMaterial Material { get; }
        PEnum_AirTerminalFinishType FinishType { get; }
        IfcLabel FinishColor { get; }
        PEnum_AirTerminalMountingType MountingType { get; }
        /// <summary> Similar to SpaceHeaterCoreCount. </summary>
        PEnum_AirTerminalCoreType CoreType { get; }
        IfcPlaneAngleMeasure CoreSetHorizontal { get; }
        IfcPlaneAngleMeasure CoreSetVertical { get; }
        IfcBoolean HasIntegralControl { get; }
        /// <summary> Similar to SpaceHeaterCoreCount. </summary>
        PEnum_AirTerminalFlowControlType FlowControlType { get; }
        IfcBoolean HasSoundAttenuator { get; }
        IfcBoolean HasThermalInsulation { get; }
        IfcAreaMeasure NeckArea { get; }
        /// <summary> Derived from table. </summary>
        IfcAreaMeasure EffectiveArea { get; }
        IfcMassMeasure Weight { get; }
        /// <summary>
        /// Pairs volumetric flow rate with a positive ratio; implementers supply the whole table
        /// through this getter, since the interface declares no setter.
        /// </summary>
        PTable<IfcVolumetricFlowRateMeasure, IfcPositiveRatioMeasure> AirFlowrateVersusFlowControlElement { get; }
    }

}
