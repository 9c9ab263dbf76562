namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Represents a read-only data structure that includes all TeklaStructures exported webviewer. file elements which are not available via regular model API.
    /// </summary>
    public class WebViewerXmlAttributes
    {
        /// <summary>
        /// All eight values are plain strings, stored once and never changed. None is checked, so
        /// any of them may be null or empty.
        /// </summary>
        private readonly string _profile;
        private readonly string _name;
        private readonly string _material;
        private readonly string _classId;
        /// <summary>
        /// The part number, prefix and series are separate values; nothing here builds one from the
        /// others or checks that they agree.
        /// </summary>
        private readonly string _partNumber;
        private readonly string _partNumberPrefix;
        private readonly string _partNumberSerie;
        private readonly string _toolTip;

        /// <summary>
        /// Creates a new instance of WebViewerXmlAttributes
        /// </summary>
        public WebViewerXmlAttributes(string profile, string name, string material, string classId, string partNumber, string partNumberPrefix, string partNumberSerie, string toolTip)
        {
            // All eight parameters are strings, so arguments in the wrong order still compile. The
            // order is profile, name, material, class id, part number, prefix, series, tooltip,
            // which differs from the order the properties are declared in.
            _profile = profile;
            _name = name;
            _material = material;
            _classId = classId;
            _partNumber = partNumber;
            _partNumberPrefix = partNumberPrefix;
            _partNumberSerie = partNumberSerie;
            _toolTip = toolTip;
        }

        /// <summary>
        /// Attribute value that calls as a tooltip in webviewer
        /// </summary>
        public string ToolTip
        {
            get { return _toolTip; }
        }

        /// <summary>
        /// The part number serie count. Hyphon
        /// </summary>
        public string PartNumberSerie
        {
            get { return _partNumberSerie; }
        }

        /// <summary>
        /// The part number prefix. Part number is divided into prefix - serie - numer
        /// </summary>
        public string PartNumberPrefix
        {
            get { return _partNumberPrefix; }
        }

        /// <summary>
        /// Part number of the element
        /// </summary>
        public string PartNumber
        {
            get { return _partNumber; }
        }

        /// <summary>
        /// TeklaStructures class of the element. Eg. 1,2,3 etc.
        /// </summary>
        public string ClassId
        {
            get { return _classId; }
        }

        /// <summary>
        /// Material of a element.
        /// </summary>
        public string Material
        {
            get { return _material; }
        }

        /// <summary>
        /// Name of the element.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// The profile of a TeklaStructures element eg. PL123*123, L123*123 etc
        /// </summary>
        public string Profile
        {
            get { return _profile; }
        }
    }
}
