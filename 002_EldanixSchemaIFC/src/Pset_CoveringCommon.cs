namespace Eldanix.Schema.IFC {
    [System.ComponentModel.Category( "Covering" )]
    public interface Pset_CoveringCommon {
        /// <summary>
        /// Every value in this set is settable.
        /// </summary>
        IfcIdentifier Reference { get; set; }
        /// <summary>
        /// <para>
        /// Designates the hours the object will resist fire expressed as REI or by the NEMA designations 1, 2, 3, 4,
        /// 5, or 6.
        /// </para>
        /// </summary>
        IfcLabel FireRating { get; set; }
        IfcLabel AcousticRating { get; set; }
        IfcLabel FlammabilityRating { get; set; }
        IfcLabel FragilityRating { get; set; }
        IfcLabel SurfaceSpreadOfFlame { get; set; }
        /// <summary>
        /// Material is a label here, not a material object as in the equipment sets.
        /// </summary>
        IfcLabel Material { get; set; }
        /// <summary>
        /// Two-valued, so an unknown state cannot be recorded.
        /// </summary>
        IfcBoolean Combustible { get; set; }
        /// <summary>
        /// Must be greater than zero.
        /// </summary>
        IfcPositiveLengthMeasure TotalThickness { get; set; }
        /// <summary>
        /// <para>
        /// Selects the completion work or procedure (as applicable) on a construction, e.g., the locally required
        /// finishes have been applied to such items as woodwork, metalwork, plaster work, ironmongery, ceramics,
        /// paintwork and the like.
        /// </para>
        /// </summary>
        IfcText Finish { get; set; }
    }

}
