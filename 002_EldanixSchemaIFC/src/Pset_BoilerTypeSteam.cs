/*
 * Read-only contract adding a steam boiler type's maximum outlet pressure.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_BoilerTypeSteam {
        IfcPressureMeasure MaximumOutletPressure { get; }
    }

}
