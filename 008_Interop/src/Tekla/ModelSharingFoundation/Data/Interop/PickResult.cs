using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data.Interop
{
    /// <summary>
    /// A point picked on the model's geometry and the normal of the surface there, if it has one.
    /// </summary>
    public class PickResult
    {
        public PickResult(Vector3 position, UnitVector3? normal)
        {
            Position = position;
            Normal = normal;
        }

        public Vector3 Position { get; private set; }

        public UnitVector3? Normal { get; private set; }
    }
}
