namespace Eldanix.Schema.IFC {
    /// <summary>
    /// Type values for an air-to-air heat recovery exchanger.
    /// </summary>
    public interface Pset_AirToAirHeatRecoveryTypeCommon {
        /// <summary>
        /// <para>
        /// Indicates the means which the heat exchanger employs to transfer thermal energy.
        /// </para>
        /// </summary>
        PEnum_AirToAirHeatTransferHeatTransferType HeatTranferTypeEnum { get; }
        /// <summary>
        /// <para>
        /// Selects the description of the material out of which the medium is constructed combined with any appropriate
        /// treatment.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// Warning: this property is derived, and may or need not agree with assigned materials.
        /// </para>
        /// </remarks>
        IfcMaterial MediaMaterial { get; }
        /// <summary>
        /// <para>
        /// Determines whether provision for defrosting this air-to-air heat recovery exchanger is made.
        /// </para>
        /// <para>
        /// The presence of drain pipes or connections for electrical resistance elements in the unit casing may
        /// indicate that defrost is available.
        /// </para>
        /// </summary>
        IfcBoolean HasDefrost { get; }
        /// <summary>
        /// <para>
        /// Selects the range of temperatures at which the units is permitted to operate safely and effectively.
        /// </para>
        /// </summary>
        PBound<IfcThermodynamicTemperatureMeasure> OperationalTemperatureRange { get; }
        /// <summary>
        /// Operating ranges are lower and upper bounds rather than single ratings.
        /// </summary>
        PBound<IfcVolumetricFlowRateMeasure> PrimaryAirflowRateRange { get; }
        PBound<IfcVolumetricFlowRateMeasure> SecondaryAirflowRateRange { get; }
        /// <summary>
        /// Weight is the only member here that is a plain mass rather than a bound, enumeration,
        /// material or flag.
        /// </summary>
        IfcMassMeasure Weight { get; }
    }

}
