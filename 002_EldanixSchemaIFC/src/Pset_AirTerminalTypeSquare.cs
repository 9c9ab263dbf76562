/*
 * Read-only contract giving a square air terminal type its face type.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_AirTerminalTypeSquare {
        PEnum_AirTerminalFaceType FaceType { get; }
    }

}
