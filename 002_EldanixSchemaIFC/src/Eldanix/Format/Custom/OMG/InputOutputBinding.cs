/*
 * Groups an operation with one data input and one data output; XmlSerializer writes each public
 * field as a child element.
 */
using System.Xml.Serialization;

namespace Eldanix.Format.Custom.OMG
{
    public class InputOutputBinding
    {
        public DataInput inputDataRef;
        public DataOutput outputDataRef;
        public Operation operationRef;
    }
}
