namespace Tekla.ModelSharingFoundation.Data
{
    using System;

    /// <summary>
    /// Class to identify a reference object format type.
    /// </summary>
    public abstract class ReferenceObjectClass
    {
        /// <summary>
        /// Gets the reference object format.
        /// </summary>
        public abstract ReferenceObjectFormat Format
        {
            get;
        }

        /// <summary>
        /// Gets the reference object type.
        /// </summary>
        public abstract Enum TypeInFormat
        {
            // This is a boxed value of the format's own enum, for example ReferenceObjectTypeDgn
            // when Format is Dgn.
            get;
        }
    }
}
