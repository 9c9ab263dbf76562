/*
 * Read-only contract giving a round air terminal type its face type.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_AirTerminalTypeRound {
        PEnum_AirTerminalFaceType FaceType { get; }
    }

}
