/*
 * Builds a named, read-only list of attributes for a reference object from one of three sources:
 * an IFC 2x3 profile, an IFC 2x3 property set, or WebViewer XML attribute data. Each constructor
 * rejects null, gives the instance a fresh Guid, sets Name and Description, and runs the matching
 * lazy GetAttributes iterator to completion with ToArray before wrapping the result in a
 * ReadOnlyCollection. The profile path emits attributes common to every profile and then offers
 * the profile to each shape-specific overload through an `as` cast. The property-set path recurses
 * through collections and complex properties, building dotted names. Equality and hashing depend
 * only on the Guid, so two sets built from the same source are not equal.
 */
namespace Tekla.ModelSharingFoundation.Data
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>
    /// A set of attributes that can be assigned to reference objects
    /// </summary>
    public sealed class ReferenceObjectAttributeSet : IEquatable<ReferenceObjectAttributeSet>
    {
        /// <summary>
        /// Set once per instance from Guid.NewGuid and never exposed; Equals and GetHashCode rely
        /// on it alone, so equality follows instance identity rather than Name or Attributes.
        /// </summary>
        private readonly Guid identifier;

        /// <summary>
        /// Keyed by the exact runtime type, so a profile type that is not a key here gets an empty
        /// Description. This is an instance field, so each attribute set builds its own copy of the
        /// table.
        /// </summary>
        private readonly Dictionary<Type, string> profileDescriptions = new Dictionary<Type, string>
        {
            {typeof(Ifc2X3ArbitraryClosedProfile), "Arbitrary Closed Profile"},
            {typeof(Ifc2X3RectangleHollowProfile), "Rectangle Hollow Profile"},
            {typeof(Ifc2X3RectangleProfile), "Rectangle Profile"},
            {typeof(Ifc2X3CircleHollowProfile), "Circle Hollow Profile"},
            {typeof(Ifc2X3CircleProfile), "Circle Profile"},
            {typeof(Ifc2X3EllipseProfile), "Ellipse Profile"},
            {typeof(Ifc2X3CShapeProfile), "C Shape Profile"},
            {typeof(Ifc2X3IShapeProfile), "I Shape Profile"},
            {typeof(Ifc2X3LShapeProfile), "L Shape Profile"},
            {typeof(Ifc2X3TShapeProfile), "T Shape Profile"},
            {typeof(Ifc2X3UShapeProfile), "U Shape Profile"},
            {typeof(Ifc2X3ZShapeProfile), "Z Shape Profile"},
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceObjectAttributeSet"/> class
        /// </summary>
        /// <param name="profile">The profile providing the attributes</param>
        public ReferenceObjectAttributeSet(Ifc2X3Profile profile)
        {
            // The check comes first so that a null profile fails here rather than inside GetType
            // or the iterator.
            if (profile == null)
            {
                throw new ArgumentNullException("profile");
            }

            this.identifier = Guid.NewGuid();

            // Name is the runtime type name of the profile, for example "Ifc2X3CircleProfile" for
            // a circle profile.
            this.Name = profile.GetType().Name;

            // The lookup yields null when the type is not a key, and the null is replaced with an
            // empty string, so Description is never null on this path.
            this.Description = this.profileDescriptions.GetValueOrDefault(profile.GetType()) ?? string.Empty;

            // ToArray enumerates the lazy iterator now, so every profile property is read during
            // construction. Any exception from reading a value is raised by the constructor, and
            // later reads of Attributes return the stored array.
            this.Attributes = new ReadOnlyCollection<ReferenceObjectAttribute>(GetAttributes(profile).ToArray());
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceObjectAttributeSet"/> class
        /// </summary>
        /// <param name="propertySet">The property set providing the attributes</param>
        public ReferenceObjectAttributeSet(Ifc2X3PropertySet propertySet)
        {
            // This is the same guard as in the profile constructor. Without it, reading Name would
            // throw a NullReferenceException instead.
            if (propertySet == null)
            {
                throw new ArgumentNullException("propertySet");
            }

            this.identifier = Guid.NewGuid();

            // Name and Description are copied as they are, with no empty-string fallback, so
            // either can be null here, unlike on the profile path.
            this.Name = propertySet.Name;

            this.Description = propertySet.Description;

            // The null prefix keeps top-level property names unqualified. Properties is passed as
            // object and is dispatched by its runtime type in the recursive overload.
            this.Attributes =
                new ReadOnlyCollection<ReferenceObjectAttribute>(GetAttributes(null, propertySet.Properties).ToArray());
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceObjectAttributeSet"/> class
        /// </summary>
        /// <param name="data">The WebViewer XML providing the attributes</param>
        public ReferenceObjectAttributeSet(WebViewerXmlAttributes data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            this.identifier = Guid.NewGuid();

            // The name and description are fixed, so every set built from WebViewer XML carries
            // the same labels and differs only in its attribute values and identifier.
            this.Name = "WebViewerXml";

            this.Description = "WebViewer XML Attributes";

            this.Attributes = new ReadOnlyCollection<ReferenceObjectAttribute>(GetAttributes(data).ToArray());
        }

        /// <summary>
        /// Gets the name of the attribute set
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the description of the attribute set
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Gets the attributes of the attribute set
        /// </summary>
        public ReadOnlyCollection<ReferenceObjectAttribute> Attributes { get; private set; }

        /// <summary>
        /// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="Object"/>
        /// </summary>
        /// <param name="other">The object to compare with the current object</param>
        /// <returns>True if the specified object is equal to the current object; otherwise false</returns>
        public override bool Equals(object other)
        {
            // A null argument or an object of any other type becomes null through the `as` cast,
            // and the typed overload returns false for null.
            return this.Equals(other as ReferenceObjectAttributeSet);
        }

        /// <summary>
        /// Determines whether the specified <see cref="ReferenceObjectAttributeSet"/> is equal to the current
        /// <see cref="ReferenceObjectAttributeSet"/>
        /// </summary>
        /// <param name="other">The object to compare with the current object</param>
        /// <returns>True if the specified <see cref="ReferenceObjectAttributeSet"/> is equal to the current
        ///     <see cref="ReferenceObjectAttributeSet"/>; otherwise false</returns>
        public bool Equals(ReferenceObjectAttributeSet other)
        {
            // The class declares no == operator, so this is a reference comparison with null.
            if (other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(other, this))
            {
                return true;
            }

            // Each instance gets its own Guid in its constructor, so two sets with identical
            // contents still compare unequal.
            return this.identifier == other.identifier;
        }

        /// <summary>
        /// Gets the hash code for this <see cref="ReferenceObjectAttributeSet"/> instance
        /// </summary>
        /// <returns>The hash code for this <see cref="ReferenceObjectAttributeSet"/> instance</returns>
        public override int GetHashCode()
        {
            // Hashing the same Guid that Equals compares keeps the two consistent when instances
            // are used as dictionary keys or in hash sets.
            return this.identifier.GetHashCode();
        }

        /// <summary>
        /// Attributes are produced in a fixed order: the profile name, then Origin, Extrusion and
        /// Reference Axis as X/Y/Z triples, then any shape-specific values. A circle profile, for
        /// example, yields ten common attributes followed by Radius, for eleven in total.
        /// </summary>
        private static IEnumerable<ReferenceObjectAttribute> GetAttributes(Ifc2X3Profile profile)
        {
            yield return new ReferenceObjectAttribute("Profile", profile.ProfileName);

            // These nine coordinate attributes are emitted for every profile type, before any
            // shape-specific attribute.
            yield return new ReferenceObjectAttribute("Origin.X", profile.Origin.X);
            yield return new ReferenceObjectAttribute("Origin.Y", profile.Origin.Y);
            yield return new ReferenceObjectAttribute("Origin.Z", profile.Origin.Z);

            yield return new ReferenceObjectAttribute("Extrusion.X", profile.ExtrusionDirection.X);
            yield return new ReferenceObjectAttribute("Extrusion.Y", profile.ExtrusionDirection.Y);
            yield return new ReferenceObjectAttribute("Extrusion.Z", profile.ExtrusionDirection.Z);

            yield return new ReferenceObjectAttribute("Reference Axis.X", profile.ReferenceAxis.X);
            yield return new ReferenceObjectAttribute("Reference Axis.Y", profile.ReferenceAxis.Y);
            yield return new ReferenceObjectAttribute("Reference Axis.Z", profile.ReferenceAxis.Z);

            // The static type of each `as` expression selects the matching overload. When the cast
            // fails it passes null, and that overload's null guard yields nothing. The profile
            // therefore only gains attributes from overloads whose cast succeeds, in the order of
            // these loops.
            foreach (ReferenceObjectAttribute attribute in GetAttributes(profile as Ifc2X3RectangleHollowProfile))
            {
                yield return attribute;
            }

            foreach (ReferenceObjectAttribute attribute in GetAttributes(profile as Ifc2X3RectangleProfile))
            {
                yield return attribute;
            }

            foreach (ReferenceObjectAttribute attribute in GetAttributes(profile as Ifc2X3CircleHollowProfile))
            {
                yield return attribute;
            }

            foreach (ReferenceObjectAttribute attribute in GetAttributes(profile as Ifc2X3CircleProfile))
            {
                yield return attribute;
            }

            foreach (ReferenceObjectAttribute attribute in GetAttributes(profile as Ifc2X3EllipseProfile))
            {
                yield return attribute;
            }

            foreach (ReferenceObjectAttribute attribute in GetAttributes(profile as Ifc2X3CShapeProfile))
            {
                yield return attribute;
            }

            foreach (ReferenceObjectAttribute attribute in GetAttributes(profile as Ifc2X3IShapeProfile))
            {
                yield return attribute;
            }

            foreach (ReferenceObjectAttribute attribute in GetAttributes(profile as Ifc2X3LShapeProfile))
            {
                yield return attribute;
            }

            foreach (ReferenceObjectAttribute attribute in GetAttributes(profile as Ifc2X3TShapeProfile))
            {
                yield return attribute;
            }

            foreach (ReferenceObjectAttribute attribute in GetAttributes(profile as Ifc2X3UShapeProfile))
            {
                yield return attribute;
            }

            foreach (ReferenceObjectAttribute attribute in GetAttributes(profile as Ifc2X3ZShapeProfile))
            {
                yield return attribute;
            }
        }

        /// <summary>
        /// Every shape-specific overload has this null guard. It lets the cascade in the general
        /// profile overload pass the result of a failed cast without any type test of its own.
        /// </summary>
        private static IEnumerable<ReferenceObjectAttribute> GetAttributes(Ifc2X3CircleHollowProfile profile)
        {
            if (profile != null)
            {
                yield return new ReferenceObjectAttribute("Radius", profile.Radius);
                yield return new ReferenceObjectAttribute("Wall Thickness", profile.WallThickness);
            }
        }

        /// <summary>
        /// A circle adds only Radius. The circle hollow overload emits Radius again with Wall
        /// Thickness, using the same attribute names.
        /// </summary>
        private static IEnumerable<ReferenceObjectAttribute> GetAttributes(Ifc2X3CircleProfile profile)
        {
            if (profile != null)
            {
                yield return new ReferenceObjectAttribute("Radius", profile.Radius);
            }
        }

        private static IEnumerable<ReferenceObjectAttribute> GetAttributes(Ifc2X3CShapeProfile profile)
        {
            if (profile != null)
            {
                yield return new ReferenceObjectAttribute("Depth", profile.Depth);
                yield return new ReferenceObjectAttribute("Girth", profile.Girth);
                yield return new ReferenceObjectAttribute("Internal Fillet Radius", profile.InternalFilletRadius);
                yield return new ReferenceObjectAttribute("Wall Thickness", profile.WallThickness);
                yield return new ReferenceObjectAttribute("Width", profile.Width);
            }
        }

        private static IEnumerable<ReferenceObjectAttribute> GetAttributes(Ifc2X3EllipseProfile profile)
        {
            if (profile != null)
            {
                yield return new ReferenceObjectAttribute("Semi Axis 1", profile.SemiAxis1);
                yield return new ReferenceObjectAttribute("Semi Axis 2", profile.SemiAxis2);
            }
        }

        private static IEnumerable<ReferenceObjectAttribute> GetAttributes(Ifc2X3IShapeProfile profile)
        {
            if (profile != null)
            {
                yield return new ReferenceObjectAttribute("Fillet Radius", profile.FilletRadius);
                yield return new ReferenceObjectAttribute("Flange Thickness", profile.FlangeThickness);
                yield return new ReferenceObjectAttribute("Overall Depth", profile.OverallDepth);
                yield return new ReferenceObjectAttribute("Overall Width", profile.OverallWidth);
                yield return new ReferenceObjectAttribute("Web Thickness", profile.WebThickness);
            }
        }

        private static IEnumerable<ReferenceObjectAttribute> GetAttributes(Ifc2X3LShapeProfile profile)
        {
            if (profile != null)
            {
                yield return new ReferenceObjectAttribute("Depth", profile.Depth);
                yield return new ReferenceObjectAttribute("Edge Radius", profile.EdgeRadius);
                yield return new ReferenceObjectAttribute("Fillet Radius", profile.FilletRadius);
                yield return new ReferenceObjectAttribute("Leg Slope", profile.LegSlope);
                yield return new ReferenceObjectAttribute("Thickness", profile.Thickness);
                yield return new ReferenceObjectAttribute("Width", profile.Width);
            }
        }

        /// <summary>
        /// A rectangle hollow profile adds five values. Its first two names, Dimension X and
        /// Dimension Y, are the same names that the rectangle overload emits.
        /// </summary>
        private static IEnumerable<ReferenceObjectAttribute> GetAttributes(Ifc2X3RectangleHollowProfile profile)
        {
            if (profile != null)
            {
                yield return new ReferenceObjectAttribute("Dimension X", profile.DimensionX);
                yield return new ReferenceObjectAttribute("Dimension Y", profile.DimensionY);
                yield return new ReferenceObjectAttribute("Inner Fillet Radius", profile.InnerFilletRadius);
                yield return new ReferenceObjectAttribute("Outer Fillet Radius", profile.OuterFilletRadius);
                yield return new ReferenceObjectAttribute("Wall Thickness", profile.WallThickness);
            }
        }

        private static IEnumerable<ReferenceObjectAttribute> GetAttributes(Ifc2X3RectangleProfile profile)
        {
            if (profile != null)
            {
                yield return new ReferenceObjectAttribute("Dimension X", profile.DimensionX);
                yield return new ReferenceObjectAttribute("Dimension Y", profile.DimensionY);
            }
        }

        /// <summary>
        /// The T shape adds nine values, the most of any overload here, covering both the flange
        /// and the web, each with its own edge radius and slope.
        /// </summary>
        private static IEnumerable<ReferenceObjectAttribute> GetAttributes(Ifc2X3TShapeProfile profile)
        {
            if (profile != null)
            {
                yield return new ReferenceObjectAttribute("Depth", profile.Depth);
                yield return new ReferenceObjectAttribute("Fillet Radius", profile.FilletRadius);
                yield return new ReferenceObjectAttribute("Flange Edge Radius", profile.FlangeEdgeRadius);
                yield return new ReferenceObjectAttribute("Flange Slope", profile.FlangeSlope);
                yield return new ReferenceObjectAttribute("Flange Thickness", profile.FlangeThickness);
                yield return new ReferenceObjectAttribute("Flange Width", profile.FlangeWidth);
                yield return new ReferenceObjectAttribute("Web Edge Radius", profile.WebEdgeRadius);
                yield return new ReferenceObjectAttribute("Web Slope", profile.WebSlope);
                yield return new ReferenceObjectAttribute("Web Thickness", profile.WebThickness);
            }
        }

        private static IEnumerable<ReferenceObjectAttribute> GetAttributes(Ifc2X3UShapeProfile profile)
        {
            if (profile != null)
            {
                yield return new ReferenceObjectAttribute("Depth", profile.Depth);
                yield return new ReferenceObjectAttribute("Edge Radius", profile.EdgeRadius);
                yield return new ReferenceObjectAttribute("Fillet Radius", profile.FilletRadius);
                yield return new ReferenceObjectAttribute("Flange Slope", profile.FlangeSlope);
                yield return new ReferenceObjectAttribute("Flange Thickness", profile.FlangeThickness);
                yield return new ReferenceObjectAttribute("Flange Width", profile.FlangeWidth);
                yield return new ReferenceObjectAttribute("Web Thickness", profile.WebThickness);
            }
        }

        private static IEnumerable<ReferenceObjectAttribute> GetAttributes(Ifc2X3ZShapeProfile profile)
        {
            if (profile != null)
            {
                yield return new ReferenceObjectAttribute("Depth", profile.Depth);
                yield return new ReferenceObjectAttribute("Edge Radius", profile.EdgeRadius);
                yield return new ReferenceObjectAttribute("Fillet Radius", profile.FilletRadius);
                yield return new ReferenceObjectAttribute("Flange Thickness", profile.FlangeThickness);
                yield return new ReferenceObjectAttribute("Flange Width", profile.FlangeWidth);
                yield return new ReferenceObjectAttribute("Web Thickness", profile.WebThickness);
            }
        }

        /// <summary>
        /// All eight attributes are emitted every time, whatever their values. The constructor has
        /// already rejected a null data object, so this overload has no guard of its own.
        /// </summary>
        private static IEnumerable<ReferenceObjectAttribute> GetAttributes(WebViewerXmlAttributes data)
        {
            yield return new ReferenceObjectAttribute("Class", data.ClassId);
            yield return new ReferenceObjectAttribute("Material", data.Material);
            yield return new ReferenceObjectAttribute("Name", data.Name);
            yield return new ReferenceObjectAttribute("Part Number", data.PartNumber);
            yield return new ReferenceObjectAttribute("Part Number Prefix", data.PartNumberPrefix);
            yield return new ReferenceObjectAttribute("Part Number Series", data.PartNumberSerie);
            yield return new ReferenceObjectAttribute("Profile", data.Profile);
            yield return new ReferenceObjectAttribute("Tool Tip", data.ToolTip);
        }

        /// <summary>
        /// This is the recursive dispatcher for property-set content. The prefix holds the dotted
        /// usage names of the enclosing complex properties, and is null at the top level. A source
        /// that is none of the three handled types yields nothing.
        /// </summary>
        private static IEnumerable<ReferenceObjectAttribute> GetAttributes(string prefix, object source)
        {
            // A collection adds no name segment of its own: each item is recursed into with the
            // same prefix it received.
            var propertyCollection = source as Ifc2X3PropertyCollection;
            if (propertyCollection != null)
            {
                foreach (object property in propertyCollection)
                {
                    foreach (ReferenceObjectAttribute attribute in GetAttributes(prefix, property))
                    {
                        yield return attribute;
                    }
                }

                // Stopping here means a source handled as a collection is not also tested as a
                // complex or single-value property.
                yield break;
            }

            var complexProperty = source as Ifc2X3ComplexProperty;

            if (complexProperty != null)
            {
                foreach (object property in complexProperty.Properties)
                {
                    // The qualified name is rebuilt for each child from this complex property's
                    // UsageName. With a null prefix, UsageName "A" and a child single value named
                    // "B", the attribute name is "A.B". A complex property "C" nested inside "A"
                    // would give its children names of the form "A.C.B".
                    string usageName = complexProperty.UsageName;

                    if (prefix != null)
                    {
                        usageName = prefix + "." + usageName;
                    }

                    foreach (ReferenceObjectAttribute attribute in GetAttributes(usageName, property))
                    {
                        yield return attribute;
                    }
                }

                yield break;
            }

            // Single-value properties are the leaves of the recursion. Each one becomes exactly
            // one attribute, and only this kind of property carries a description into the
            // attribute.
            var singleValueProperty = source as Ifc2X3PropertySingleValue;
            if (singleValueProperty != null)
            {
                string propertyName = singleValueProperty.Name;

                // With a null prefix, a top-level single value keeps its bare Name. Under a
                // complex property, the accumulated usage names are joined ahead of it with dots.
                if (prefix != null)
                {
                    propertyName = prefix + "." + propertyName;
                }

                yield return new ReferenceObjectAttribute(
                    propertyName,
                    singleValueProperty.Value,
                    singleValueProperty.Description);
            }
        }
    }
}
