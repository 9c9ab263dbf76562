/*
 * Read-only contract for slot air terminal width, length and slot count.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_AirTerminalTypeSlot {
        IfcPositiveLengthMeasure SlotWidth { get; }
        IfcPositiveLengthMeasure SlotLength { get; }
        IfcInteger NumberOfSlots { get; }
    }

}
