/*
 * Read-only contract for concrete quantities: total concrete volume plus CP_RebarQuantity and
 * CP_AccessoryQuantity totals.
 */
namespace Eldanix.Schema.IFC {
    [System.ComponentModel.Category( "Concrete Quantity" )]
    public interface Pset_ConcreteElementQuantityGeneral {
        IfcVolumeMeasure TotalConcreteQuantity { get; }
        CP_RebarQuantity TotalRebarQuantity { get; }
        CP_AccessoryQuantity TotalAccessoryQuantity { get; }
    }

}
