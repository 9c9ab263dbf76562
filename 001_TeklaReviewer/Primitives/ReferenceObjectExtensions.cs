using Tekla.ModelSharingFoundation.Data;

namespace Tekla.Reviewer.Primitives
{
    public static class ReferenceObjectExtensions
    {
        /// <summary>
        /// Gets the identifier of a model object: the prefix (its model file's identifier and a
        /// slash) and the object's guid in IFC text form, which the model file fixes for each of its
        /// objects.
        /// </summary>
        public static string GetIdentifier(this ReferenceObject referenceObject, string prefix)
        {
            return prefix + referenceObject.ReferenceObjectGuid.AsIfcString();
        }
    }
}
