/*
 * Read-only contract giving a compressor occurrence its impeller diameter as a positive length.
 */
namespace Eldanix.Schema.IFC {
    [System.ComponentModel.Description( "Common property set for compressor occurrences." )]
    public interface Pset_CompressorCommon {
        IfcPositiveLengthMeasure ImpellerDiameter { get; }
    }

}
