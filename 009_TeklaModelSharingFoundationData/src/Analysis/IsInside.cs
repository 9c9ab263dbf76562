namespace Tekla.ModelSharingFoundation.Data.Analysis
{
    using System;

    /// <summary>
    /// Represents the containment between an object and a space, for example.
    /// </summary>
    public class IsInside
    {
        /// <summary>
        /// Containing reference object entity.
        /// </summary>
        private readonly object _containingEntity;

        /// <summary>
        /// Contained reference object entity.
        /// </summary>
        private readonly object _containedEntity;

        /// <summary>
        /// Initializes a new instance of the <see cref="IsInside"/> class.
        /// </summary>
        /// <param name="containingEntity">Containing reference object entity.</param>
        /// <param name="containedEntity">Contained object entity.</param>
        public IsInside(object containingEntity, object containedEntity)
        {
            // Either entity may be null, since nothing checks it. ToString then prints an empty
            // slot.
            _containingEntity = containingEntity;
            _containedEntity = containedEntity;
        }

        /// <summary>
        /// Gets the contained object. Use property <see cref="ContainedEntity"/>.
        /// </summary>
        [Obsolete("Use property ContainedEntity instead")]
        public object ContainedObject
        {
            // The obsolete aliases read the same fields as ContainedEntity and ContainingEntity,
            // so old and new callers always see the same objects.
            get { return _containedEntity; }
        }

        /// <summary>
        /// Gets the containing object. Use property <see cref="ContainingEntity"/>.
        /// </summary>
        [Obsolete("Use property ContainingEntity instead")]
        public object ContainingObject
        {
            get { return _containingEntity; }
        }
        
        /// <summary>
        /// Gets the contained entity.
        /// </summary>
        public object ContainedEntity
        {
            get { return _containedEntity; }
        }

        /// <summary>
        /// Gets the containing entity.
        /// </summary>
        public object ContainingEntity
        {
            get { return _containingEntity; }
        }

        /// <summary>
        /// Gets a readable string. Deprecated for any use except for debugging purposes.
        /// </summary>
        /// <returns>Readable string</returns>
        public override string ToString()
        {
            // The contained entity comes first, so the text reads as "contained is inside of
            // containing".
            return string.Format("{0} is inside of {1} ", _containedEntity, _containingEntity);
        }
    }
}
