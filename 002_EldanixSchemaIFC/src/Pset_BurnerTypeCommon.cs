/*
 * Read-write contract holding a burner type's heating source enumeration.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_BurnerTypeCommon {
        PEnum_HeatingSource HeatingSource { get; set; }
    }

}
