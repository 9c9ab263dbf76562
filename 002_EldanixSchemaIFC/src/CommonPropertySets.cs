/*
 * Declares read-only contracts, one interface per named property set, for dampers, distribution
 * chambers, doors and windows, drainage, ducts, electrical equipment, energy use, evaporators,
 * fans, filters and fire suppression terminals. Each member is a get-only property whose type
 * fixes the kind of value: a measure, label, material, enumeration, or a generic wrapper such as
 * PTimeSeries, PBound, PTable or IfcPropertyListValue. The interfaces hold no state or logic,
 * inherit from no other interface, and need no call order. Implementers supply the values, and
 * through these interfaces consumers can only read them. A few interfaces carry
 * System.ComponentModel attributes that reflection-based tools can read.
 */
using System.ComponentModel;

namespace Eldanix.Schema.IFC
{
    /// <summary>
    /// DescriptionAttribute stores its text as metadata on the interface type, readable through
    /// reflection or TypeDescriptor, and does not change how the interface compiles or is
    /// implemented. Only some interfaces here carry one, so code that looks it up must handle its
    /// absence.
    /// </summary>
    [Description("Common property set for damper occurrences.")]
    public interface Pset_DamperCommon
    {
        PEnum_DamperSizingMethod SizingMethod { get; }
    }

    /// <summary>
    /// Generic PTimeSeries&lt;T&gt; members name the measure each series holds in their type
    /// argument, while the plain IfcTimeSeries members state no measure type. BladePositionAngle,
    /// DamperPosition and PressureLossCoefficient therefore give readers no compile-time hint of
    /// their value kind.
    /// </summary>
    public interface Pset_DamperPHistory
    {
        PTimeSeries<IfcVolumetricFlowRateMeasure> AirFlowRate { get; }
        PTimeSeries<IfcVolumetricFlowRateMeasure> Leakage { get; }
        PTimeSeries<IfcPressureMeasure> PressureDrop { get; }
        IfcTimeSeries BladePositionAngle { get; }
        IfcTimeSeries DamperPosition { get; }
        IfcTimeSeries PressureLossCoefficient { get; }
    }

    /// <summary>
    /// Ranges such as TemperatureRange and TorqueRange are single PBound&lt;T&gt; values rather
    /// than separate minimum and maximum members. Curves are PTable with two type arguments that
    /// fix the measure on each side; for example, LeakageCurve pairs a volumetric flow rate type
    /// with a pressure type, and swapping the arguments gives a different type.
    /// </summary>
    public interface Pset_DamperTypeCommon
    {
        PEnum_DamperOperation Operation { get; }
        PEnum_DamperOrientation Orientation { get; }
        IfcMaterial BladeMaterial { get; }
        IfcPositiveLengthMeasure BladeThickness { get; }
        IfcMaterial SealMaterial { get; }
        PEnum_DamperBladeAction BladeAction { get; }
        PEnum_DamperBladeShape BladeShape { get; }
        PEnum_DamperBladeEdge BladeEdge { get; }
        IfcInteger NumberOfBlades { get; }
        IfcAreaMeasure FaceArea { get; }
        IfcVolumetricFlowRateMeasure MaximumAirFlowRate { get; }
        PBound<IfcThermodynamicTemperatureMeasure> TemperatureRange { get; }
        IfcPressureMeasure MaximumWorkingPressure { get; }
        IfcThermodynamicTemperatureMeasure TemperatureRating { get; }
        PBound<IfcTorqueMeasure> TorqueRange { get; }
        IfcVolumetricFlowRateMeasure NominalAirFlowRate { get; }
        IfcPressureMeasure OpenPressureDrop { get; }
        IfcVolumetricFlowRateMeasure LeakageFullyClosed { get; }
        PTable<IfcReal, IfcReal> LossCoefficientCurve { get; }
        PTable<IfcVolumetricFlowRateMeasure, IfcPressureMeasure> LeakageCurve { get; }
        PTable<IfcReal, IfcVolumetricFlowRateMeasure> RegeneratedSoundCurve { get; }
        IfcLabel FrameType { get; }
        IfcPositiveLengthMeasure FrameDepth { get; }
        IfcMaterial FrameMaterial { get; }
        IfcPositiveLengthMeasure FrameThickness { get; }
        IfcPressureMeasure CloseOffRating { get; }
    }

    public interface Pset_DamperTypeControlDamper
    {
        /// <summary>
        /// TorqueRange has the same name and type as TorqueRange on Pset_DamperTypeCommon. A class
        /// implementing both interfaces satisfies both with one public property, and needs explicit
        /// interface implementation to return different values.
        /// </summary>
        PBound<IfcTorqueMeasure> TorqueRange { get; }
        PEnum_ControlDamperOperation ControlDamperOperation { get; }
    }

    public interface Pset_DamperTypeFireDamper
    {
        /// <summary>
        /// The closure rating has its own PEnum type, while FireResistanceRating is free IfcLabel
        /// text, so only the former has a dedicated value type.
        /// </summary>
        PEnum_FireDamperActuationType ActuationType { get; }
        PEnum_FireDamperClosureRating ClosureRatingEnum { get; }
        IfcLabel FireResistanceRating { get; }
        IfcThermodynamicTemperatureMeasure FusibleLinkTemperature { get; }
    }

    /// <summary>
    /// Pset_DamperTypeFireSmokeDamper and Pset_DamperTypeSmokeDamper declare the identical single
    /// member ControlType of type IfcLabel, but they remain distinct types. An object implementing
    /// one does not satisfy the other.
    /// </summary>
    public interface Pset_DamperTypeFireSmokeDamper
    {
        IfcLabel ControlType { get; }
    }

    /// <summary>
    /// Because the name and type match the interface above, one implicit class property can serve
    /// both interfaces.
    /// </summary>
    public interface Pset_DamperTypeSmokeDamper
    {
        IfcLabel ControlType { get; }
    }

    /// <summary>
    /// Several DistributionChamberElementType interfaces repeat their own copies of WallMaterial,
    /// WallThickness, BaseMaterial and BaseThickness instead of inheriting them. Adding a shared
    /// member therefore means editing each interface separately, and every implementer of each one.
    /// </summary>
    public interface Pset_DistributionChamberElementTypeFormedDuct
    {
        IfcPositiveLengthMeasure ClearWidth { get; }
        IfcPositiveLengthMeasure ClearDepth { get; }
        IfcMaterial WallMaterial { get; }
        IfcPositiveLengthMeasure WallThickness { get; }
        IfcMaterial BaseMaterial { get; }
        IfcPositiveLengthMeasure BaseThickness { get; }
        IfcMaterial AccessCoverMaterial { get; }
        /// <summary>
        /// AccessCoverLoadRating is IfcText, not a numeric measure, so the load rating arrives as
        /// free text.
        /// </summary>
        IfcText AccessCoverLoadRating { get; }
        IfcMaterial FillMaterial { get; }
    }

    public interface Pset_DistributionChamberElementTypeInspectionChamber
    {
        /// <summary>
        /// ChamberLengthOrRadius holds either a length or a radius in one value, and the interface
        /// declares no member saying which applies. AccessLengthOrRadius below works the same way.
        /// </summary>
        IfcPositiveLengthMeasure ChamberLengthOrRadius { get; }
        IfcPositiveLengthMeasure ChamberWidth { get; }
        /// <summary>
        /// The levels use IfcLengthMeasure, which IFC does not restrict to positive values. The
        /// size members use IfcPositiveLengthMeasure.
        /// </summary>
        IfcLengthMeasure InvertLevel { get; }
        IfcLengthMeasure SoffitLevel { get; }
        IfcMaterial WallMaterial { get; }
        IfcPositiveLengthMeasure WallThickness { get; }
        IfcMaterial BaseMaterial { get; }
        IfcPositiveLengthMeasure BaseThickness { get; }
        IfcBoolean WithBackdrop { get; }
        IfcMaterial AccessCoverMaterial { get; }
        IfcPositiveLengthMeasure AccessLengthOrRadius { get; }
        IfcPositiveLengthMeasure AccessWidth { get; }
        IfcText AccessCoverLoadRating { get; }
    }

    public interface Pset_DistributionChamberElementTypeInspectionPit
    {
        IfcPositiveLengthMeasure Length { get; }
        IfcPositiveLengthMeasure Width { get; }
        IfcPositiveLengthMeasure Depth { get; }
    }

    /// <summary>
    /// Unlike the chamber interfaces, Manhole declares no chamber length or width. Its geometry is
    /// given only by levels, wall and base thickness, and access opening sizes.
    /// </summary>
    public interface Pset_DistributionChamberElementTypeManhole
    {
        IfcLengthMeasure InvertLevel { get; }
        IfcLengthMeasure SoffitLevel { get; }
        IfcMaterial WallMaterial { get; }
        IfcPositiveLengthMeasure WallThickness { get; }
        IfcMaterial BaseMaterial { get; }
        IfcPositiveLengthMeasure BaseThickness { get; }
        /// <summary>
        /// IsShallow, HasSteps and WithBackdrop are independent IfcBoolean members, so any
        /// combination of the three can be reported.
        /// </summary>
        IfcBoolean IsShallow { get; }
        IfcBoolean HasSteps { get; }
        IfcBoolean WithBackdrop { get; }
        IfcMaterial AccessCoverMaterial { get; }
        IfcPositiveLengthMeasure AccessLengthOrRadius { get; }
        IfcPositiveLengthMeasure AccessWidth { get; }
        IfcText AccessCoverLoadRating { get; }
    }

    /// <summary>
    /// MeterChamber and ValveChamber declare the same seven members with matching names and types,
    /// yet stay separate types. One class can implement both with a single set of properties.
    /// </summary>
    public interface Pset_DistributionChamberElementTypeMeterChamber
    {
        IfcPositiveLengthMeasure ChamberLengthOrRadius { get; }
        IfcPositiveLengthMeasure ChamberWidth { get; }
        IfcMaterial WallMaterial { get; }
        IfcPositiveLengthMeasure WallThickness { get; }
        IfcMaterial BaseMaterial { get; }
        IfcPositiveLengthMeasure BaseThickness { get; }
        IfcMaterial AccessCoverMaterial { get; }
    }

    public interface Pset_DistributionChamberElementTypeSump
    {
        IfcPositiveLengthMeasure Length { get; }
        IfcPositiveLengthMeasure Width { get; }
        /// <summary>
        /// Sump declares InvertLevel as IfcPositiveLengthMeasure, while Manhole, InspectionChamber,
        /// Trench and Pset_DrainageOutfall use IfcLengthMeasure. A class implementing Sump
        /// alongside any of those cannot expose one InvertLevel for both and must implement at
        /// least one explicitly.
        /// </summary>
        IfcPositiveLengthMeasure InvertLevel { get; }
    }

    public interface Pset_DistributionChamberElementTypeTrench
    {
        IfcPositiveLengthMeasure Width { get; }
        IfcPositiveLengthMeasure Depth { get; }
        IfcLengthMeasure InvertLevel { get; }
    }

    public interface Pset_DistributionChamberElementTypeValveChamber
    {
        IfcPositiveLengthMeasure ChamberLengthOrRadius { get; }
        IfcPositiveLengthMeasure ChamberWidth { get; }
        IfcMaterial WallMaterial { get; }
        IfcPositiveLengthMeasure WallThickness { get; }
        IfcMaterial BaseMaterial { get; }
        IfcPositiveLengthMeasure BaseThickness { get; }
        IfcMaterial AccessCoverMaterial { get; }
    }

    /// <summary>
    /// Pset_DoorCommon is a flat set mixing an identifier, three rating labels, booleans, and
    /// physical measures such as infiltration flow, thermal transmittance and a glazing area ratio.
    /// </summary>
    public interface Pset_DoorCommon
    {
        IfcIdentifier Reference { get; }
        IfcLabel FireRating { get; }
        IfcLabel AcousticRating { get; }
        IfcLabel SecurityRating { get; }
        IfcBoolean IsExternal { get; }
        IfcVolumetricFlowRateMeasure Infiltration { get; }
        IfcThermalTransmittanceMeasure ThermalTransmittance { get; }
        IfcPositiveRatioMeasure GlazingAreaFraction { get; }
        IfcBoolean HandicapAccessible { get; }
        IfcBoolean FireExit { get; }
        IfcBoolean SelfClosing { get; }
        IfcBoolean SmokeStop { get; }
    }

    /// <summary>
    /// GlassLayers is a count, but only three thickness members exist, GlassThickness1 to
    /// GlassThickness3. A layer past the third has no slot in this interface.
    /// </summary>
    public interface Pset_DoorWindowGlazingType
    {
        IfcCountMeasure GlassLayers { get; }
        IfcPositiveLengthMeasure GlassThickness1 { get; }
        IfcPositiveLengthMeasure GlassThickness2 { get; }
        IfcPositiveLengthMeasure GlassThickness3 { get; }
        IfcLabel FillGas { get; }
        IfcLabel GlassColor { get; }
        IfcBoolean IsTempered { get; }
        IfcBoolean IsLaminated { get; }
        IfcBoolean IsCoated { get; }
        IfcBoolean IsWired { get; }
        IfcPositiveRatioMeasure Translucency { get; }
        IfcPositiveRatioMeasure Reflectivity { get; }
        IfcPositiveRatioMeasure BeamRadiationTransmittance { get; }
        IfcPositiveRatioMeasure SolarHeatGainTransmittance { get; }
        /// <summary>
        /// Summer and winter transmittance are two separate members, not a series or a table.
        /// </summary>
        IfcThermalTransmittanceMeasure ThermalTransmittanceSummer { get; }
        IfcThermalTransmittanceMeasure ThermalTransmittanceWinter { get; }
    }

    /// <summary>
    /// The three shading coefficients share one type and differ only by position: external,
    /// internal and inset.
    /// </summary>
    public interface Pset_DoorWindowShadingType
    {
        IfcPositiveRatioMeasure ExternalShadingCoefficient { get; }
        IfcPositiveRatioMeasure InternalShadingCoefficient { get; }
        IfcPositiveRatioMeasure InsetShadingCoefficient { get; }
    }

    /// <summary>
    /// Each of the four drainage interfaces that start here carries a single area or length
    /// measure.
    /// </summary>
    public interface Pset_DrainageCatchment
    {
        IfcAreaMeasure AreaDrained { get; }
    }

    public interface Pset_DrainageCulvert
    {
        IfcLengthMeasure InternalWidth { get; }
        IfcLengthMeasure ClearDepth { get; }
    }

    public interface Pset_DrainageOutfall
    {
        IfcLengthMeasure InvertLevel { get; }
    }

    public interface Pset_DrainageReserve
    {
        IfcLengthMeasure Width { get; }
    }

    /// <summary>
    /// CategoryAttribute is metadata readable through reflection. It does not affect compilation or
    /// what an implementer must provide.
    /// </summary>
    [Category("Draughting")]
    public interface Pset_Draughting
    {
        IfcIdentifier LayerName { get; }
        /// <summary>
        /// Colour here is a structured IfcColourRgb. Pset_DuctFittingOccurrence,
        /// Pset_DuctSegmentOccurrence and Pset_ElementShading expose Color as IfcLabel text
        /// instead, so moving a value between them needs a conversion of its own.
        /// </summary>
        IfcColourRgb Colour { get; }
    }

    public interface Pset_DuctConnection
    {
        /// <summary>
        /// An IFC property list value holds several values, so more than one connection type can be
        /// stated, each as IfcText.
        /// </summary>
        IfcPropertyListValue<IfcText> ConnectionType { get; }
    }

    public interface Pset_DuctDesignCriteria
    {
        IfcText DesignName { get; }
        PEnum_DuctSizingMethod DuctSizingMethod { get; }
        IfcPressureMeasure PressureClass { get; }
        IfcPressureMeasure LeakageClass { get; }
        /// <summary>
        /// FrictionLoss, ScrapFactor and AspectRatio are plain IfcReal, so their types carry no
        /// unit. LeakageClass, by contrast, is typed as a pressure.
        /// </summary>
        IfcReal FrictionLoss { get; }
        IfcReal ScrapFactor { get; }
        IfcMaterial DuctSealant { get; }
        IfcLinearVelocityMeasure MaximumVelocity { get; }
        IfcReal AspectRatio { get; }
        IfcPositiveLengthMeasure MinimumHeight { get; }
        IfcPositiveLengthMeasure MinimumWidth { get; }
    }

    public interface Pset_DuctFittingOccurrence
    {
        IfcPositiveLengthMeasure AbsoluteRoughnessFactor { get; }
        /// <summary>
        /// HasLiner and Color match Pset_DuctSegmentOccurrence in name and type, so one class
        /// implementing both can share them.
        /// </summary>
        IfcBoolean HasLiner { get; }
        IfcLabel Color { get; }
    }

    public interface Pset_DuctFittingPHistory
    {
        /// <summary>
        /// LossCoefficient and AtmosphericPressure appear with identical types in
        /// Pset_DuctSegmentPHistory as well.
        /// </summary>
        PTimeSeries<IfcReal> LossCoefficient { get; }
        PTimeSeries<IfcPressureMeasure> AtmosphericPressure { get; }
        PTimeSeries<IfcVolumetricFlowRateMeasure> AirFlowLeakage { get; }
    }

    public interface Pset_DuctFittingTypeCommon
    {
        IfcText SubType { get; }
        IfcMaterial Material { get; }
        IfcPositiveLengthMeasure MaterialThickness { get; }
        IfcPressureMeasure PressureClass { get; }
        IfcMassPerLengthMeasure UnitWeight { get; }
        PBound<IfcPressureMeasure> PressureRange { get; }
        PBound<IfcThermodynamicTemperatureMeasure> TemperatureRange { get; }
        /// <summary>
        /// Nominal sizes are lists of positive lengths, so a fitting with several ends can report
        /// one size per entry.
        /// </summary>
        IfcPropertyListValue<IfcPositiveLengthMeasure> NominalDiameterOrWidth { get; }
        IfcPropertyListValue<IfcPositiveLengthMeasure> NominalHeight { get; }
        IfcPropertyListValue<IfcText> EndStyleTreatment { get; }
    }

    [Description("Common property set for duct segment occurrences.")]
    public interface Pset_DuctSegmentOccurrence
    {
        IfcPositiveLengthMeasure MaterialThickness { get; }
        IfcPositiveLengthMeasure InteriorRoughnessCoefficient { get; }
        IfcBoolean HasLiner { get; }
        IfcPositiveLengthMeasure Length { get; }
        IfcLabel Color { get; }
    }

    public interface Pset_DuctSegmentPHistory
    {
        PTimeSeries<IfcReal> LossCoefficient { get; }
        PTimeSeries<IfcPressureMeasure> AtmosphericPressure { get; }
        /// <summary>
        /// This LeakageCurve is a plain IfcTimeSeries, while Pset_DamperTypeCommon declares
        /// LeakageCurve as a PTable. The shared name does not mean a shared type.
        /// </summary>
        IfcTimeSeries LeakageCurve { get; }
        PTimeSeries<IfcVolumetricFlowRateMeasure> FluidFlowLeakage { get; }
    }

    public interface Pset_DuctSegmentTypeCommon
    {
        PEnum_DuctSegmentShape Shape { get; }
        /// <summary>
        /// A single WorkingPressure sits beside a PressureRange bound, so both a point value and
        /// limits can be supplied.
        /// </summary>
        IfcPressureMeasure WorkingPressure { get; }
        PBound<IfcPressureMeasure> PressureRange { get; }
        PBound<IfcThermodynamicTemperatureMeasure> TemperatureRange { get; }
        IfcText LongitudinalSeam { get; }
        IfcLabel Reinforcement { get; }
        IfcPositiveLengthMeasure ReinforcementSpacing { get; }
    }

    public interface Pset_DuctSilencerPHistory
    {
        PTimeSeries<IfcVolumetricFlowRateMeasure> AirFlowRate { get; }
        /// <summary>
        /// The signature names only the pressure type, whereas PTable curves elsewhere name a type
        /// for each side. Pset_EvaporativeCoolerPHistory declares the same member with the same
        /// type.
        /// </summary>
        IfcPropertyListValue<IfcPressureMeasure> AirPressureDropCurve { get; }
    }

    public interface Pset_DuctSilencerTypeCommon
    {
        PEnum_DuctSilencerShape Shape { get; }
        IfcLengthMeasure HydraulicDiameter { get; }
        IfcLengthMeasure Length { get; }
        IfcMassMeasure Weight { get; }
        /// <summary>
        /// The three ranges are each a PBound over a different measure: flow rate, pressure and
        /// temperature.
        /// </summary>
        PBound<IfcVolumetricFlowRateMeasure> AirFlowrateRange { get; }
        PBound<IfcPressureMeasure> WorkingPressureRange { get; }
        PBound<IfcThermodynamicTemperatureMeasure> TemperatureRange { get; }
        IfcBoolean HasExteriorInsulation { get; }
    }

    [Category("Electric Generator")]
    public interface Pset_ElectricGeneratorTypeCommon
    {
        IfcPositiveRatioMeasure ElectricGeneratorEfficiency { get; }
        /// <summary>
        /// StartCurrentFactor and MaximumPowerOutput appear with identical types in
        /// Pset_ElectricMotorTypeCommon, so a class implementing both shares one property for each.
        /// </summary>
        IfcReal StartCurrentFactor { get; }
        IfcPowerMeasure MaximumPowerOutput { get; }
    }

    [Category("Electrical Cable Heater")]
    public interface Pset_ElectricHeaterTypeElectricalCableHeater
    {
        /// <summary>
        /// All three heater interfaces use IfcPowerMeasure, so the type does not separate
        /// per-length, per-area and total output; only the member name does.
        /// </summary>
        IfcPowerMeasure HeatOutputPerUnitLength { get; }
    }

    [Category("Electrical Mat Heater")]
    public interface Pset_ElectricHeaterTypeElectricalMatHeater
    {
        IfcPowerMeasure HeatOutputPerUnitArea { get; }
    }

    [Category("Electrical Point Heater")]
    public interface Pset_ElectricHeaterTypeElectricalPointHeater
    {
        IfcPowerMeasure HeatOutput { get; }
    }

    [Category("Electric Motor")]
    public interface Pset_ElectricMotorTypeCommon
    {
        PEnum_MotorEnclosureType MotorEnclosureType { get; }

        IfcBoolean IsGuarded { get; }

        IfcBoolean HasPartWinding { get; }

        IfcLabel FrameSize { get; }

        IfcPositiveRatioMeasure ElectricMotorEfficiency { get; }

        IfcReal StartCurrentFactor { get; }

        IfcElectricCurrentMeasure LockedRotorCurrent { get; }

        IfcPowerMeasure MaximumPowerOutput { get; }
    }

    [Category("Electrical Circuit")]
    public interface Pset_ElectricalCircuit
    {
        /// <summary>
        /// Diversity is a positive ratio and NumberOfPhases a plain IfcInteger. NetImpedance uses
        /// the resistance measure type.
        /// </summary>
        IfcPositiveRatioMeasure Diversity { get; }

        IfcInteger NumberOfPhases { get; }

        IfcElectricVoltageMeasure MaximumAllowedVoltageDrop { get; }

        IfcElectricResistanceMeasure NetImpedance { get; }
    }

    [Category("Electrical Device")]
    public interface Pset_ElectricalDeviceCommon
    {
        /// <summary>
        /// Nominal and usage current are separate members, so rated and actual draw can differ.
        /// </summary>
        IfcElectricCurrentMeasure NominalCurrent { get; }

        IfcElectricCurrentMeasure UsageCurrent { get; }

        IfcElectricVoltageMeasure NominalVoltage { get; }

        IfcPowerMeasure ElectricDeviceNominalPower { get; }

        IfcInteger NumberOfPoles { get; }

        IfcBoolean HasProtectiveEarth { get; }

        IfcFrequencyMeasure NominalFrequencyRange { get; }

        IfcPositivePlaneAngleMeasure PhaseAngle { get; }

        IfcLabel IP_Code { get; }

        PEnum_InsulationStandardClass InsulationStandardClass { get; }

        /// <summary>
        /// PhaseReference is an IfcIdentifier, unlike the IfcLabel text used for IP_Code.
        /// </summary>
        IfcIdentifier PhaseReference { get; }
    }

    [Category("Shading")]
    public interface Pset_ElementShading
    {
        PEnum_ElementShading ShadingDeviceType { get; }
        /// <summary>
        /// Azimuth and Inclination use the positive plane angle type, while TiltRange uses the
        /// plain IfcPlaneAngleMeasure.
        /// </summary>
        IfcPositivePlaneAngleMeasure Azimuth { get; }
        IfcPositivePlaneAngleMeasure Inclination { get; }
        IfcPlaneAngleMeasure TiltRange { get; }
        IfcPositiveRatioMeasure AverageSolarTransmittance { get; }
        IfcPositiveRatioMeasure AverageVisibleTransmittance { get; }
        IfcPositiveRatioMeasure Reflectance { get; }
        IfcPositiveLengthMeasure Roughness { get; }
        IfcLabel Color { get; }
    }

    public interface Pset_EnergyConsumptionPHistoryElectricity
    {
        PTimeSeries<IfcElectricVoltageMeasure> Voltage { get; }
        PTimeSeries<IfcPowerMeasure> RealPower { get; }
        PTimeSeries<IfcPowerMeasure> ReactivePower { get; }
        PTimeSeries<IfcPowerMeasure> ApparentPower { get; }
        /// <summary>
        /// PowerFactor is a series of IfcRatioMeasure, not a power measure like the three power
        /// series above it.
        /// </summary>
        PTimeSeries<IfcRatioMeasure> PowerFactor { get; }
        PTimeSeries<IfcElectricCurrentMeasure> Current { get; }
    }

    public interface Pset_EnergyConsumptionPHistoryFuel
    {
        PTimeSeries<IfcThermodynamicTemperatureMeasure> Temperature { get; }
        PTimeSeries<IfcPressureMeasure> Pressure { get; }
        PTimeSeries<IfcMassFlowRateMeasure> FlowRate { get; }
    }

    /// <summary>
    /// Pset_EnergyConsumptionPHistorySteam shares Temperature, Pressure and FlowRate, with the same
    /// types, with the fuel interface above, and adds Quality as an untyped IfcTimeSeries.
    /// </summary>
    public interface Pset_EnergyConsumptionPHistorySteam
    {
        PTimeSeries<IfcThermodynamicTemperatureMeasure> Temperature { get; }
        PTimeSeries<IfcPressureMeasure> Pressure { get; }
        PTimeSeries<IfcMassFlowRateMeasure> FlowRate { get; }
        IfcTimeSeries Quality { get; }
    }

    public interface Pset_EvaporativeCoolerPHistory
    {
        PTimeSeries<IfcThermodynamicTemperatureMeasure> WaterSumpTemperature { get; }
        IfcTimeSeries Effectiveness { get; }
        PTimeSeries<IfcPowerMeasure> SensibleHeatTransferRate { get; }
        PTimeSeries<IfcPowerMeasure> LatentHeatTransferRate { get; }
        PTimeSeries<IfcPowerMeasure> TotalHeatTransferRate { get; }
        /// <summary>
        /// The history interface mixes time series with list-valued curves. EffectivenessTable and
        /// the two pressure-drop curves are IfcPropertyListValue rather than series.
        /// </summary>
        IfcPropertyListValue<IfcReal> EffectivenessTable { get; }

        IfcPropertyListValue<IfcPressureMeasure> AirPressureDropCurve { get; }
        IfcPropertyListValue<IfcPressureMeasure> WaterPressDropCurve { get; }
    }

    public interface Pset_EvaporativeCoolerTypeCommon
    {
        PEnum_EvaporativeCoolerFlowArrangement FlowArrangement { get; }
        IfcAreaMeasure HeatExchangeArea { get; }
        IfcMaterial HeatExchangerMediaMaterials { get; }
        PBound<IfcThermodynamicTemperatureMeasure> OperationTemperatureRange { get; }
        IfcMassMeasure Weight { get; }
        IfcVolumetricFlowRateMeasure WaterRequirement { get; }
    }

    public interface Pset_EvaporatorPHistory
    {
        PTimeSeries<IfcPowerMeasure> HeatRejectionRate { get; }
        PTimeSeries<IfcThermalTransmittanceMeasure> ExteriorHeatTransferCoefficient { get; }
        PTimeSeries<IfcThermalTransmittanceMeasure> InteriorHeatTransferCoefficient { get; }
        IfcTimeSeries RefrigrerantFoulingResistance { get; }
        PTimeSeries<IfcThermodynamicTemperatureMeasure> EvaporatingTemperature { get; }
        PTimeSeries<IfcThermodynamicTemperatureMeasure> LogarithmicMeanTemperatureDifference { get; }
        IfcTimeSeries UAcurves { get; }
        PTimeSeries<IfcThermodynamicTemperatureMeasure> CompressorEvaporatorHeatGain { get; }
        PTimeSeries<IfcPressureMeasure> CompressorEvaporatorPressureDrop { get; }
        IfcTimeSeries EvaporatorMeanVoidFraction { get; }
        IfcTimeSeries WaterFoulingResistance { get; }
    }

    public interface Pset_EvaporatorTypeCommon
    {
        PEnum_EvaporatorMediumType EvaporatorMediumType { get; }
        PEnum_EvaporatorCoolant EvaporatorCoolant { get; }
        PEnum_RefrigerantClass RefrigerantClass { get; }
        /// <summary>
        /// RefrigerantType is typed as IfcMaterial, not as an enumeration like RefrigerantClass
        /// above it.
        /// </summary>
        IfcMaterial RefrigerantType { get; }
        IfcAreaMeasure ExternalSurfaceArea { get; }
        IfcAreaMeasure InternalSurfaceArea { get; }
        IfcVolumeMeasure InternalRefrigerantVolume { get; }
        IfcVolumeMeasure InternalWaterVolume { get; }
        IfcVolumeMeasure NominalHeatTransferArea { get; }
        IfcThermalTransmittanceMeasure NominalHeatTransferCoefficient { get; }
    }

    [Description("Specific property set for centrifugal fans.")]
    public interface Pset_FanCentrifugal
    {
        /// <summary>
        /// The three members are all PEnum types, so each takes its value from a declared set.
        /// </summary>
        PEnum_CentrifugalFanDischargePosition DischargePosition { get; }
        PEnum_CentrifugalFanRotation DirectionOfRotation { get; }
        PEnum_CentrifugalFanArrangement Arrangement { get; }
    }

    [Description("Common property set for fan occurrences.")]
    public interface Pset_FanCommon
    {
        PEnum_FanDischargeType DischargeType { get; }
        PEnum_FanApplicationType ApplicationOfFan { get; }
        PEnum_FanCoilPosition CoilPosition { get; }
        PEnum_FanMotorPosition MotorPosition { get; }
        PEnum_FanMountingType FanMountingType { get; }
        /// <summary>
        /// FractionOfMotorHeatToAirStream is a positive ratio, the only non-enumerated member
        /// besides ImpellerDiameter.
        /// </summary>
        IfcPositiveRatioMeasure FractionOfMotorHeatToAirStream { get; }
        IfcPositiveLengthMeasure ImpellerDiameter { get; }
    }

    public interface Pset_FanPHistory
    {
        PTimeSeries<IfcRotationalFrequencyMeasure> FanRotationSpeed { get; }
        PTimeSeries<IfcLinearVelocityMeasure> WheelTipSpeed { get; }
        PTimeSeries<IfcReal> FanEfficiency { get; }
        PTimeSeries<IfcReal> OverallEfficiency { get; }
        PTimeSeries<IfcPowerMeasure> FanPowerRate { get; }
        PTimeSeries<IfcPowerMeasure> ShaftPowerRate { get; }

        /// <summary>
        /// Both curves are PTable with IfcReal on each side, so neither axis carries a unit in its
        /// type.
        /// </summary>
        PTable<IfcReal, IfcReal> PressureCurve { get; }
        PTable<IfcReal, IfcReal> EfficiencyCurve { get; }
        PTimeSeries<IfcLinearVelocityMeasure> DischargeVelocity { get; }
        PTimeSeries<IfcPressureMeasure> DischargePressureLoss { get; }
        PTimeSeries<IfcPowerMeasure> DrivePowerLoss { get; }
    }

    public interface Pset_FanTypeCommon
    {
        PEnum_FanMotorConnectionType MotorDriveType { get; }
        PEnum_FanCapacityControlType CapacityControlType { get; }
        PBound<IfcThermodynamicTemperatureMeasure> OperationTemperatureRange { get; }
        IfcMaterial WheelMaterial { get; }
        IfcMaterial HousingMaterial { get; }
        IfcMassMeasure Weight { get; }
        IfcVolumetricFlowRateMeasure NominalAirFlowRate { get; }
        IfcPressureMeasure NominalTotalPressure { get; }

        IfcPressureMeasure NominalStaticPressure { get; }
        IfcRotationalFrequencyMeasure NominalRotationSpeed { get; }
        IfcPowerMeasure NominalPowerRate { get; }
        /// <summary>
        /// OperationalCriteria is also declared on Pset_FanTypeSmokeControl with the same
        /// IfcTimeMeasure type, so one property can satisfy both interfaces.
        /// </summary>
        IfcTimeMeasure OperationalCriteria { get; }
    }

    public interface Pset_FanTypeSmokeControl
    {
        IfcTimeMeasure OperationalCriteria { get; }
        IfcThermodynamicTemperatureMeasure MaximumDesignTemperature { get; }
        IfcVolumetricFlowRateMeasure SmokeControlFlowrate { get; }
    }

    public interface Pset_FilterPHistory
    {
        PTimeSeries<IfcReal> CountedEfficiency { get; }
        PTimeSeries<IfcReal> WeightedEfficiency { get; }

        /// <summary>
        /// ParticleMassHolding is a mass series, while the two efficiency series are unitless
        /// IfcReal.
        /// </summary>
        PTimeSeries<IfcMassMeasure> ParticleMassHolding { get; }
    }

    public interface Pset_FilterTypeAirParticleFilter
    {
        PEnum_FilterAirParticleFilterType AirParticleFilterType { get; }
        IfcMaterial FrameMaterial { get; }
        IfcMaterial MediaMaterial { get; }
        PEnum_FilterAirParticleFilterSeparationType SeparationType { get; }
        IfcMassMeasure DustHoldingCapacity { get; }
        IfcAreaMeasure FaceSurfaceArea { get; }
        IfcAreaMeasure MediaExtendedArea { get; }
        IfcReal NominalCountedEfficiency { get; }
        IfcReal NominalWeightedEfficiency { get; }
        /// <summary>
        /// PressureDropCurve pairs a pressure type with IfcReal, while the efficiency curves use
        /// IfcReal on both sides.
        /// </summary>
        PTable<IfcPressureMeasure, IfcReal> PressureDropCurve { get; }
        PTable<IfcReal, IfcReal> CountedEfficiencyCurve { get; }
        PTable<IfcReal, IfcReal> WeightedEfficiencyCurve { get; }
    }

    public interface Pset_FilterTypeCommon
    {
        /// <summary>
        /// MediaMaterial also appears with the same type on Pset_FilterTypeAirParticleFilter.
        /// </summary>
        IfcMaterial MediaMaterial { get; }
        IfcMassMeasure Weight { get; }
        IfcPressureMeasure InitialResistence { get; }
        IfcPressureMeasure FinalResistence { get; }
        PBound<IfcThermodynamicTemperatureMeasure> OperationTemperatureRange { get; }
        PBound<IfcVolumetricFlowRateMeasure> FlowRateRange { get; }
        IfcLinearVelocityMeasure NominalFilterFaceVelocity { get; }
        IfcLinearVelocityMeasure NominalMediaSurfaceVelocity { get; }
        IfcPressureMeasure NominalPressureDrop { get; }
        IfcVolumetricFlowRateMeasure NominalFlowRate { get; }
        IfcPositiveLengthMeasure NominalParticleGeometricMeanDiameter { get; }
        IfcReal NominalParticleGeometricStandardDeviation { get; }
    }

    public interface Pset_FireRatingProperties
    {
        /// <summary>
        /// Both ratings here are free IfcLabel text, and IsCombustible is the only boolean.
        /// </summary>
        IfcLabel FireResistanceRating { get; }

        IfcBoolean IsCombustible { get; }

        IfcLabel SurfaceSpreadOfFlame { get; }
    }

    public interface Pset_FireSuppressionTerminalTypeBreechingInlet
    {
        PEnum_BreechingInletType BreechingInletType { get; }
        IfcPositiveLengthMeasure InletDiameter { get; }
        IfcPositiveLengthMeasure OutletDiameter { get; }
        PEnum_BreechingInletCouplingType CouplingType { get; }
        IfcBoolean HasCaps { get; }
        IfcMaterial Material { get; }
    }

    /// <summary>
    /// The single Reference member uses the same name and type as Pset_DoorCommon.Reference.
    /// </summary>
    public interface Pset_FireSuppressionTerminalTypeCommon
    {
        IfcIdentifier Reference { get; }
    }

    public interface Pset_FireSuppressionTerminalTypeFireHydrant
    {
        PEnum_FireHydrantType FireHydrantType { get; }
        IfcPositiveLengthMeasure PumperConnectionSize { get; }
        IfcInteger NumberOfHoseConnections { get; }
        IfcPositiveLengthMeasure HoseConnectionSize { get; }
        IfcVolumetricFlowRateMeasure DischargeFlowRate { get; }
        IfcLabel FlowClass { get; }
        IfcBoolean WaterIsPotable { get; }
        IfcPressureMeasure PressureRating { get; }
        /// <summary>
        /// BodyColor and CapColor are IfcText, while other colour members in this file use IfcLabel
        /// or IfcColourRgb.
        /// </summary>
        IfcText BodyColor { get; }
        IfcText CapColor { get; }
    }

    public interface Pset_FireSuppressionTerminalTypeHoseReel
    {
        /// <summary>
        /// Reel type, mounting and nozzle are PEnum values. Service class and authority are free
        /// IfcLabel text.
        /// </summary>
        PEnum_HoseReelType HoseReelType { get; }
        PEnum_HoseReelMountingType HoseReelMountingType { get; }
        IfcPositiveLengthMeasure InletConnectionSize { get; }
        IfcPositiveLengthMeasure HoseDiameter { get; }
        IfcPositiveLengthMeasure HoseLength { get; }
        PEnum_HoseNozzleType HoseNozzleType { get; }
        IfcLabel ClassOfService { get; }
        IfcLabel ClassificationAuthority { get; }
    }
}
