namespace Tekla.ModelSharingFoundation.Data
{
    using System;

    /// <summary>
    /// Class to identify a reference object Dgn type.
    /// </summary>
    public class ReferenceObjectClassDgn : ReferenceObjectClass
    {
        /// <summary>
        /// The reference object type.
        /// </summary>
        private readonly ReferenceObjectTypeDgn _referenceObjectType;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceObjectClassDgn"/> class.
        /// </summary>
        /// <param name="referenceObjectType">Reference object type.</param>
        public ReferenceObjectClassDgn(ReferenceObjectTypeDgn referenceObjectType)
        {
            _referenceObjectType = referenceObjectType;
        }

        /// <summary>
        /// Gets the reference object format.
        /// </summary>
        public override ReferenceObjectFormat Format
        {
            // The format is fixed for this class, and TypeInFormat is always a
            // ReferenceObjectTypeDgn value.
            get { return ReferenceObjectFormat.Dgn; }
        }

        /// <summary>
        /// Gets the Dgn reference object type.
        /// </summary>
        public override Enum TypeInFormat
        {
            // The value is returned boxed as Enum, so cast it back to ReferenceObjectTypeDgn to
            // switch on it.
            get { return _referenceObjectType; }
        }

        /// <summary>
        /// Gets a readable string. Deprecated for any use except for debugging purposes.
        /// </summary>
        /// <returns>Readable string</returns>
        public override string ToString()
        {
            // For example, Cell gives "DgnCell".
            return string.Format("Dgn{0}", _referenceObjectType);
        }
    }
}
