/*
 * Pairs a Material with its ReferenceObjectMaterialId so the two can be passed around together.
 * Both values are set once in the constructor, are not checked for null, and are exposed through
 * getter-only properties.
 */
using Tekla.ModelSharingFoundation.Data.Interop;

namespace Tekla.ModelSharingFoundation.GeometricModel
{
    class ReferenceObjectMaterial
    {
        /// <summary>
        /// Readonly fields, so a pairing cannot change after construction.
        /// </summary>
        private readonly ReferenceObjectMaterialId _referenceObjectMaterialId;
        private readonly Material _material;

        public ReferenceObjectMaterial(Material material, ReferenceObjectMaterialId referenceObjectMaterialId)
        {
            _material = material;
            _referenceObjectMaterialId = referenceObjectMaterialId;
        }

        public Material Material
        {
            get
            {
                return _material;
            }
        }

        public ReferenceObjectMaterialId ReferenceObjectMaterialId
        {
            get
            {
                return _referenceObjectMaterialId;
            }
        }
    }
}
