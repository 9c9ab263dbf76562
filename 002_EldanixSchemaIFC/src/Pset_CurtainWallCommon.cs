namespace Eldanix.Schema.IFC {
    public interface Pset_CurtainWallCommon {
        /// <summary>
        /// Read-only, unlike Pset_CoveringCommon, which shares several of these fields.
        /// </summary>
        IfcIdentifier Reference { get; }
        IfcLabel AcousticRating { get; }
        /// <summary>
        /// <para>
        /// Designates the hours the wall will resist fire expressed as REI or by the NEMA designations 1, 2, 3, 4,
        /// 5, or 6.
        /// </para>
        /// </summary>
        IfcLabel FireRating { get; }
        /// <summary>
        /// Combustible and IsExternal are two-valued, so an unknown state cannot be recorded.
        /// </summary>
        IfcBoolean Combustible { get; }
        IfcLabel SurfaceSpreadOfFlame { get; }
        IfcThermalTransmittanceMeasure ThermalTransmittance { get; }
        IfcBoolean IsExternal { get; }
    }

}
