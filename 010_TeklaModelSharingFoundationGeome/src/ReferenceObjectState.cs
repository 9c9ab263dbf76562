/*
 * Display states for a reference object, where each combination, such as
 * TransparentHighlightedSelected, is its own member with a sequential ordinal from 0 to 13 rather
 * than a bit flag.
 */
namespace Tekla.ModelSharingFoundation.GeometricModel
{
    public enum ReferenceObjectState
    {
        Default, 
        Highlighted, 
        Selected, 
        HighlightedSelected, 
        Wireframe, 
        Hidden, 
        Transparent, 
        Ghost, 
        WireframeHighlighted, 
        WireframeSelected,
        WireframeHighlightedSelected, 
        TransparentHighlighted, 
        TransparentSelected, 
        TransparentHighlightedSelected, 
    }
}
