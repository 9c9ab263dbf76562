/*
 * Checks how ReferenceObjectAttributeSet flattens three kinds of source into a set name, a
 * description and an ordered attribute list: an I-shape profile, an IFC property set with nested
 * complex properties, and web viewer XML attributes. Each test wraps one source and compares the
 * results position by position.
 */
using System;
using System.Linq;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;
using Xunit;

namespace Tekla.Reviewer.Tests.ModelSharingFoundationData
{
    public class AttributeSetTests
    {
        [Fact]
        public void ProfileIsFlattenedToPlacementThenItsDimensions()
        {
            var profile = new Ifc2X3IShapeProfile(new PositionVector(1, 2, 3), UnitVector.UnitX, new DirectionVector(UnitVector3.UnitZ),
                new LengthMeasure(5000), "HEA200", new LengthMeasure(200), new LengthMeasure(190), new LengthMeasure(6), new LengthMeasure(10), new LengthMeasure(18));
            var set = new ReferenceObjectAttributeSet(profile);

            Assert.Equal("Ifc2X3IShapeProfile", set.Name);
            Assert.Equal("I Shape Profile", set.Description);
            // Placement comes first as per-axis components, then the five dimensions in
            // alphabetical order, whatever order the constructor takes them in.
            Assert.Equal(new[] { "Profile", "Origin.X", "Origin.Y", "Origin.Z", "Extrusion.X", "Extrusion.Y", "Extrusion.Z",
                "Reference Axis.X", "Reference Axis.Y", "Reference Axis.Z",
                "Fillet Radius", "Flange Thickness", "Overall Depth", "Overall Width", "Web Thickness" }, set.Attributes.Select(a => a.Name));
            // Only index 0, the profile name, is compared raw; measures go through ToString and
            // carry a unit, so Origin.X shows as "1 mm", and indexes 13 and 14, Overall Width and
            // Web Thickness, show as "200 mm" and "6 mm".
            Assert.Equal(new object[] { "HEA200", "1 mm", "200 mm", "6 mm" },
                new[] { 0, 1, 13, 14 }.Select(i => i == 0 ? set.Attributes[i].Value : set.Attributes[i].Value.ToString()));
        }

        [Fact]
        public void PropertySetNamesNestedValuesByTheirUsagePath()
        {
            var bolt = new Ifc2X3ComplexProperty("B", "", "Bolt", new object[] { new Ifc2X3PropertySingleValue("Grade", "class", "8.8") });
            var joint = new Ifc2X3ComplexProperty("J", "", "Joint", new object[] { new Ifc2X3PropertySingleValue("Size", null, 20.0), bolt });
            var set = new ReferenceObjectAttributeSet(new Ifc2X3PropertySet(Guid.NewGuid(), "Pset_Beam", null,
                new object[] { new Ifc2X3PropertySingleValue("Load", "kN", 3.5), joint, "not a property" }));

            Assert.Equal("Pset_Beam", set.Name);
            Assert.Null(set.Description);
            // Nested names are built from each complex property's usage name ("Joint", "Bolt"),
            // not its own name ("J", "B"), joined by dots; the plain string in the property list
            // yields no attribute.
            Assert.Equal(new[] { "Load", "Joint.Size", "Joint.Bolt.Grade" }, set.Attributes.Select(a => a.Name));
            Assert.Equal(new object[] { 3.5, 20.0, "8.8" }, set.Attributes.Select(a => a.Value));
            // Each description comes from the single value's second constructor argument, null
            // included.
            Assert.Equal(new[] { "kN", null, "class" }, set.Attributes.Select(a => a.Description));
        }

        [Fact]
        public void WebViewerAttributesComeInFixedOrder()
        {
            var set = new ReferenceObjectAttributeSet(new WebViewerXmlAttributes("IPE200", "BEAM", "S235", "3", "B/12", "B", "12", "tip"));

            Assert.Equal("WebViewerXml", set.Name);
            Assert.Equal(new[] { "Class", "Material", "Name", "Part Number", "Part Number Prefix", "Part Number Series", "Profile", "Tool Tip" },
                set.Attributes.Select(a => a.Name));
            // Values follow the alphabetical names: the fourth argument "3" lands at Class and the
            // first, "IPE200", at Profile.
            Assert.Equal(new object[] { "3", "S235", "BEAM", "B/12", "B", "12", "IPE200", "tip" }, set.Attributes.Select(a => a.Value));
            // Sets built from equal arguments still compare unequal.
            Assert.NotEqual(set, new ReferenceObjectAttributeSet(new WebViewerXmlAttributes("IPE200", "BEAM", "S235", "3", "B/12", "B", "12", "tip")));
        }
    }
}
