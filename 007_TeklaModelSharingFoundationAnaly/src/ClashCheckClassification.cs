/*
 * Default, value 0, is the only classification named here.
 */
namespace Tekla.ModelSharingFoundation.Analysis
{
    public enum ClashCheckClassification
    {
        Default = 0
    }
}
