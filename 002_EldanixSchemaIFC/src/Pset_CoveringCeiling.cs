namespace Eldanix.Schema.IFC {
    /// <summary>
    /// Settable ceiling values. Permeability is a normalised ratio, so it lies between zero and
    /// one.
    /// </summary>
    [System.ComponentModel.Category( "Ceiling" )]
    public interface Pset_CoveringCeiling {
        /// <summary>Applicable if IfcCovering predefined type is ACOUSTICAL.</summary>
        IfcNormalisedRatioMeasure Permeability { get; set; }
        /// <summary>Applicable if IfcCovering predefined type is ACOUSTICAL.</summary>
        IfcPositiveLengthMeasure TileLength { get; set; }
        /// <summary>Applicable if IfcCovering predefined type is ACOUSTICAL.</summary>
        IfcPositiveLengthMeasure TileWidth { get; set; }
    }

}
