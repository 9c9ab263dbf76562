namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Represents a read-only data structure corresponding to TeklaStructures webviewer file format. Contains also all TeklaStructures defined aspect types.
    /// </summary>
    public class ReferenceObjectClassWebViewerXml : ReferenceObjectClass
    {
        private readonly ReferenceObjectTypeWebViewerXml _referenceObjectType;

        /// <summary>
        /// Creates an instance of ReferenceObjectClassWebViewerXml
        /// </summary>
        public ReferenceObjectClassWebViewerXml(ReferenceObjectTypeWebViewerXml referenceObjectTypeWebViewerXml)
        {
            // The enum value is stored as passed; TypeInFormat returns it boxed as System.Enum.
            _referenceObjectType = referenceObjectTypeWebViewerXml;
        }

        /// <summary>
        /// See <see cref="ReferenceObjectClass.Format"/>
        /// </summary>
        public override ReferenceObjectFormat Format
        {
            // Always WebViewerXml for this class, whatever the type value.
            get { return ReferenceObjectFormat.WebViewerXml; }
        }

        /// <summary>
        /// See <see cref="ReferenceObjectClass.TypeInFormat"/>
        /// </summary>
        public override System.Enum TypeInFormat
        {
            get { return _referenceObjectType; }
        }
        
        /// <summary>
        /// String representation of the instance
        /// </summary>
        public override string ToString()
        {
            // Prefixes the enum's text with "TS_", so a value named X prints as "TS_X".
            return string.Format("TS_{0}", _referenceObjectType);
        }
    }
}
