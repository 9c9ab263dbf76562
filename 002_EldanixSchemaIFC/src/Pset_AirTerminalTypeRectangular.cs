/*
 * Read-only contract giving a rectangular air terminal type its face type.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_AirTerminalTypeRectangular {
        PEnum_AirTerminalFaceType FaceType { get; }
    }

}
