using System;


namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// A structure that gives information about an attribute value of a reference object
    /// </summary>
    public class ReferenceObjectAttributeEntry
    {
        private readonly ReferenceObject _referenceObject;
        private readonly ReferenceObjectAttributeEntryType _attributeEntryType;
        /// <summary>
        /// The value is typed as object, so callers must type-test or cast it before use.
        /// </summary>
        private readonly Object _attributeValue;

        /// <summary>
        /// Creation of Reference Object Attribute Entry
        /// </summary>
        /// <param name="referenceObject">Reference Object </param>
        /// <param name="attributeEntryType">Attribute Entry Type</param>
        /// <param name="attributeValue">Attribute Value of the Reference Object</param>
        public ReferenceObjectAttributeEntry(ReferenceObject referenceObject, ReferenceObjectAttributeEntryType attributeEntryType, object attributeValue)
        {
            // Stored as passed; a null value is allowed and kept.
            _attributeValue = attributeValue;
            _referenceObject = referenceObject;
            _attributeEntryType = attributeEntryType;
        }

        /// <summary>
        /// Reference Object 
        /// </summary>
        public ReferenceObject ReferenceObject
        {
            get { return _referenceObject; }
        }

        /// <summary>
        /// Attribute Entry Type
        /// </summary>
        public ReferenceObjectAttributeEntryType AttributeEntryType
        {
            get { return _attributeEntryType; }
        }

        /// <summary>
        /// Attribute Value of the Reference Object
        /// </summary>
        public object AttributeValue
        {
            get { return _attributeValue; }
        }

        /// <summary>String representation</summary>
        public override string ToString()
        {
            // Produces the reference object, a colon, the entry type and the value. A null value
            // is written as an empty string by string.Format, which leaves a trailing space after
            // the type.
            return string.Format("{0}: {1} {2}", _referenceObject, _attributeEntryType, _attributeValue);
        }
    }
}
