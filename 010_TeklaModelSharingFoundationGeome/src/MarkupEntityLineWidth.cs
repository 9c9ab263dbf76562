/*
 * Four named line widths for markup entities, with default ordinals 0 to 3.
 */
namespace Tekla.ModelSharingFoundation.GeometricModel
{
    public enum MarkupEntityLineWidth
    {
        LineWidth1,
        LineWidth2,
        LineWidth4,
        LineWidth8
    }
}
