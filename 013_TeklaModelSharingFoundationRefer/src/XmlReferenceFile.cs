/*
 * Parses one ReferenceFile element into a read-only object: a Guid attribute plus optional Name,
 * LocalFileName, Origin, XAxis, YAxis, ZAxis and ScaleFactor children. The constructor walks the
 * attributes and children once, and the static helpers turn the X, Y and Z attributes of a vector
 * element into coordinates. Any other attribute or child name throws ArgumentException. An absent
 * element keeps its field default, and a repeated element overwrites the earlier value.
 */
using System;
using System.Globalization;
using System.Xml;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;

namespace Tekla.ModelSharingFoundation.ReferenceModelDatabase
{
    public class XmlReferenceFile 
    {
        internal XmlReferenceFile(XmlNode referenceFileNode)
        {
            foreach (XmlAttribute attribute in referenceFileNode.Attributes)
            {
                switch (attribute.Name)
                {
                    case "Guid":
                        {
                            // A malformed Guid string makes the Guid constructor throw
                            // FormatException.
                            _identifier = new Guid(attribute.Value);
                        }
                        break;
                    default:
                        throw new ArgumentException("invalid xml");
                }
            }
            foreach (XmlNode childNode in referenceFileNode.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "Name":
                        {
                            _name = childNode.InnerText;
                        }
                        break;
                    case "LocalFileName":
                        {
                            _localFileName = childNode.InnerText;
                        }
                        break;
                    case "Origin":
                        {
                            // Origin is read as a plain vector and wrapped in a PositionVector.
                            // The three axes instead go through UnitVectorFromAttributes and are
                            // wrapped in UnitVector.
                            _origin = new PositionVector(VectorFromAttributes(childNode));
                        }
                        break;
                    case "XAxis":
                        {
                            _xAxis = new UnitVector(UnitVectorFromAttributes(childNode));
                        }
                        break;
                    case "YAxis":
                        {
                            _yAxis = new UnitVector(UnitVectorFromAttributes(childNode));
                        }
                        break;
                    case "ZAxis":
                        {
                            _zAxis = new UnitVector(UnitVectorFromAttributes(childNode));
                        }
                        break;
                    case "ScaleFactor":
                        {
                            // Parsed with the invariant culture, so "0.5" reads as 0.5 on any
                            // machine locale. An empty element throws FormatException.
                            _scaleFactor = Convert.ToDouble(childNode.InnerText, _cultureInfo);
                        }
                        break;
                    default:
                        throw new ArgumentException("invalid xml");
                }
            }
        }

        public string Name
        {
            get { return _name; }
        }

        public string LocalFileName
        {
            get { return _localFileName; }
        }

        public Guid Identifier
        {
            get { return _identifier; }
        }

        public PositionVector Origin
        {
            get { return _origin; }
        }

        public UnitVector XAxis
        {
            get { return _xAxis; }
        }

        public UnitVector YAxis
        {
            get { return _yAxis; }
        }

        public UnitVector ZAxis
        {
            get { return _zAxis; }
        }

        public double ScaleFactor
        {
            get { return _scaleFactor; }
        }

        /// <summary>
        /// Copies the X, Y and Z attributes into a new Vector3. Attributes with other names are
        /// skipped without error, unlike at element level, and an absent coordinate keeps whatever
        /// new Vector3() gave it.
        /// </summary>
        private static Vector3 VectorFromAttributes(XmlNode node)
        {
            var vector = new Vector3();

            foreach (XmlAttribute attribute in node.Attributes)
            {
                switch (attribute.Name)
                {
                    case "X":
                        {
                            vector.X = Convert.ToDouble(attribute.Value, _cultureInfo);
                        }
                        break;
                    case "Y":
                        {
                            vector.Y = Convert.ToDouble(attribute.Value, _cultureInfo);
                        }
                        break;
                    case "Z":
                        {
                            vector.Z = Convert.ToDouble(attribute.Value, _cultureInfo);
                        }
                        break;
                }
            }
            return vector;
        }

        /// <summary>
        /// This is a static field, so it is initialised before any constructor runs, even though it
        /// is declared after the methods that read it.
        /// </summary>
        private static readonly CultureInfo _cultureInfo = CultureInfo.InvariantCulture;

        /// <summary>
        /// Missing components stay 0: an XAxis element with only X="1" passes (1, 0, 0) to
        /// UnitVector3. Unknown attributes are skipped.
        /// </summary>
        private static UnitVector3 UnitVectorFromAttributes(XmlNode node)
        {
            double x = 0;
            double y = 0;
            double z = 0;
            foreach (XmlAttribute attribute in node.Attributes)
            {
                switch (attribute.Name)
                {
                    case "X":
                        {
                            x = Convert.ToDouble(attribute.Value, _cultureInfo);
                        }
                        break;
                    case "Y":
                        {
                            y = Convert.ToDouble(attribute.Value, _cultureInfo);
                        }
                        break;
                    case "Z":
                        {
                            z = Convert.ToDouble(attribute.Value, _cultureInfo);
                        }
                        break;
                }
            }
            return new UnitVector3(x, y, z);
        }

        /// <summary>
        /// These initializers run before the constructor body, so an element the XML omits keeps
        /// its default. With no ScaleFactor the scale is 1.0, with no axes they are the unit X, Y
        /// and Z, and with no Origin it is PositionVector.Zero.
        /// </summary>
        private readonly Guid _identifier;
        private readonly string _name = string.Empty;
        private readonly string _localFileName = string.Empty;
        private readonly PositionVector _origin = PositionVector.Zero;
        private readonly UnitVector _xAxis = UnitVector.UnitX;
        private readonly UnitVector _yAxis = UnitVector.UnitY;
        private readonly UnitVector _zAxis = UnitVector.UnitZ;
        private readonly double _scaleFactor = 1.0;
    }
}
