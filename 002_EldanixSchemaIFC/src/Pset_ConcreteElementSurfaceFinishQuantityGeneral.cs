/*
 * Read-only contract for form and external surface finish values plus a document reference.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_ConcreteElementSurfaceFinishQuantityGeneral {
        CP_FormSurface FormSurface { get; }
        CP_ExternalSurface ExternalSurface { get; }
        IfcExternalReference SurfaceDescriptionDocReference { get; }
    }

}
