/*
 * Four shininess levels, ordered from None to High as ordinals 0 to 3.
 */
namespace Tekla.ModelSharingFoundation.GeometricModel
{
    public enum MaterialShininess
    {
        None,
        Low, 
        Medium, 
        High
    }
}
