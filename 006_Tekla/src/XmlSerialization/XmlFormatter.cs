using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Tekla.XmlSerialization
{
    /// <summary>
    ///   This class is a declarative container that puts into the XML code the serialization type.
    ///   This is helpful to be able to load the expected instance type when deserializing.
    /// </summary>
    /// <typeparam name="T">type of the contained instance</typeparam>
    public sealed class XmlFormatter<T> : IXmlSerializable where T: class
    {
        #region Constructors

        public XmlFormatter() {}

        public XmlFormatter(T item)
        {
            this.item = item;
        }
        #endregion

        #region IXmlSerializable implicit interface

        XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            // The "type" attribute has to be read before ReadStartElement moves the reader past
            // the element's attributes.
            var typeString = reader.GetAttribute("type");
            // The attribute holds the type's full name, matching what WriteXml writes below.
            var type = TypeCache.GetType(typeString);

            if (type != null)
            {
                reader.ReadStartElement();
                // The result is cast with "as", so a resolved type that is not a T leaves item
                // null instead of throwing.
                item = reader.ReadXml(type) as T;
                reader.ReadEndElement();
            }
            else
            {
                DebugOutput.WriteLine(this, "Failed to resolve type: {0}", typeString);
                // Skip consumes the whole element so the caller's reader stays positioned on the
                // next sibling.
                reader.Skip();
            }
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            // The runtime type is written, not T, so a derived instance can be read back as its
            // own type.
            writer.WriteAttributeString("type", item.GetType().FullName);
            writer.WriteXml(item);
        }
        #endregion

        #region Conversion operators

        public static implicit operator XmlFormatter<T>(T item)
        {
            // Null converts to a null formatter rather than a wrapper around null, since WriteXml
            // dereferences item.
            return item == null ? null : new XmlFormatter<T>(item);
        }

        public static implicit operator T(XmlFormatter<T> formatter)
        {
            return formatter == null ? default(T) : formatter.item;
        }
        #endregion

        #region Instance data
        private T item;
        #endregion
    }
}
