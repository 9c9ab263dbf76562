/*
 * Kinds of markup entity, including six Conflict variants; the members take default ordinals 0
 * through 9.
 */
namespace Tekla.ModelSharingFoundation.GeometricModel
{
    public enum MarkupEntityType
    {
        Annotation, 
        Selector,  
        Freehand, 
        Document,
        ConflictNew,
        ConflictAssigned,
        ConflictCritical,
        ConflictPending,
        ConflictResolved,
        ConflictIgnored
    }
}
