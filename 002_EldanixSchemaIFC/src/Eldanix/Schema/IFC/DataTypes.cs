/*
 * Wraps each defined type of the IFC schema in its own struct with one public Value field, so that
 * a label, a length and a count are distinct types to the compiler even when they hold the same
 * kind of value. Each struct is a data contract whose only member is Value. The entity classes
 * hold these structs directly, or as Nullable<T> so that an absent value differs from a present
 * one.
 */
using System;
using System.Runtime.Serialization;

namespace Eldanix.Schema.IFC
{
    // The defined types of the schema: each holds one value, and fields and parameters use them
    // nullable where the schema makes them optional.

    [Serializable, DataContract]
    public struct IfcGloballyUniqueId
    {
        /// <summary>
        /// DataContractSerializer writes this field under its member name, Value, as it does for
        /// every struct here, so renaming the field changes the saved form. A default instance
        /// holds a null string.
        /// </summary>
        [DataMember] public string Value;
        /// <summary>
        /// This is the only struct here with a constructor. The others are filled with an object
        /// initializer, as in new IfcLabel { Value = text }.
        /// </summary>
        public IfcGloballyUniqueId(string value) { Value = value; }
    }

    /// <summary>
    /// Structs are copied on assignment. Inside a nullable field the wrapped Value cannot be set in
    /// place: Name.Value.Value = x does not compile, so a new instance has to be assigned to the
    /// field.
    /// </summary>
    [Serializable, DataContract] public struct IfcLabel { [DataMember] public string Value; }
    [Serializable, DataContract] public struct IfcText { [DataMember] public string Value; }
    [Serializable, DataContract] public struct IfcIdentifier { [DataMember] public string Value; }
    [Serializable, DataContract] public struct IfcTerm { [DataMember] public string Value; }
    [Serializable, DataContract] public struct IfcEnumeratedValues { [DataMember] public string Value; }
    /// <summary>
    /// This type has two states only. Unlike IfcLogical below, it cannot say unknown.
    /// </summary>
    [Serializable, DataContract] public struct IfcBoolean { [DataMember] public bool Value; }
    /// <summary>
    /// The bool? gives three states: true, false, and null for unknown. An IfcLogical? field can
    /// therefore be absent (no struct) or present but unknown (a struct with a null Value).
    /// </summary>
    [Serializable, DataContract] public struct IfcLogical { [DataMember] public bool? Value; }
    /// <summary>
    /// Integers and counts use a 64-bit long, so they hold whole numbers only. Every measure from
    /// IfcReal on is a double.
    /// </summary>
    [Serializable, DataContract] public struct IfcInteger { [DataMember] public long Value; }
    [Serializable, DataContract] public struct IfcReal { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcCountMeasure { [DataMember] public long Value; }
    [Serializable, DataContract] public struct IfcNumericMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcRatioMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcNormalisedRatioMeasure { [DataMember] public double Value; }
    /// <summary>
    /// The type names carry a range (positive, normalised), but each struct stores whatever double
    /// it is given. Any range has to be kept by the code that sets Value.
    /// </summary>
    [Serializable, DataContract] public struct IfcPositiveRatioMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcLengthMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcPositiveLengthMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcAreaMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcVolumeMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcPlaneAngleMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcPositivePlaneAngleMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcMassMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcMassPerLengthMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcMassFlowRateMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcTimeMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcFrequencyMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcRotationalFrequencyMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcLinearVelocityMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcForceMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcTorqueMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcPressureMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcSoundPressureMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcPowerMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcVolumetricFlowRateMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcThermodynamicTemperatureMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcThermalTransmittanceMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcThermalConductivityMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcThermalResistanceMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcHeatFluxDensityMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcElectricCurrentMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcElectricVoltageMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcElectricResistanceMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcIlluminanceMeasure { [DataMember] public double Value; }
    [Serializable, DataContract] public struct IfcLuminousFluxMeasure { [DataMember] public double Value; }
    /// <summary>
    /// A monetary amount is a bare double and carries no currency of its own.
    /// </summary>
    [Serializable, DataContract] public struct IfcMonetaryMeasure { [DataMember] public double Value; }
}
