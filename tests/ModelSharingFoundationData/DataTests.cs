/*
 * Tests for model-sharing data types: how geometry classifications and property sets compare, how
 * markup entities hand out ids, change events on a clipping plane, and the text forms of reference
 * objects and their guids.
 */
using System;
using System.Linq;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;
using Xunit;

namespace Tekla.Reviewer.Tests.ModelSharingFoundationData
{
    public class DataTests
    {
        /// <summary>
        /// Eight equal distances. Most uses take a ToArray copy, so editing one copy changes
        /// neither this array nor the other classifications.
        /// </summary>
        private static readonly double[] Distances = { 10, 10, 10, 10, 10, 10, 10, 10 };

        [Fact]
        public void GeometryClassificationsCompareAcrossVersions()
        {
            var size = new Vector3(100, 200, 300);
            // Two separate arrays with equal contents, so equality and hash must go by value.
            var before = new GeometryClassification(size, Distances.ToArray());
            var again = new GeometryClassification(size, Distances.ToArray());
            var changed = Distances.ToArray();
            changed[3] = 9;

            Assert.True(before.Equals(again));
            Assert.Equal(before.GetHashCode(), again.GetHashCode());
            // Compared to 12 decimal places.
            Assert.Equal(1.0, before.Similarity(again), 12);
            // One distance 10 -> 9 is a relative change of 0.1.
            Assert.Equal(0.9, before.Similarity(new GeometryClassification(size, changed)), 12);
            Assert.False(before.Equals(new GeometryClassification(size, changed)));
            // A solid whose volume goes 1000 -> 990 scores sqrt(0.01) = 0.1 below equal.
            var solid = new GeometryClassification(size, Distances, 1000, new Vector3(1, 2, 3));
            Assert.Equal(0.9, solid.Similarity(new GeometryClassification(size, Distances, 990, new Vector3(1, 2, 3))), 12);
            // A classification with a volume and one without score 0 against each other.
            Assert.Equal(0.0, solid.Similarity(before));
            // Equality is symmetric: an unset or a bounding-box classification equals no other kind.
            Assert.False(default(GeometryClassification).Equals(before));
            Assert.False(new GeometryClassification(size).Equals(before));
        }

        [Fact]
        public void PropertySetsWithoutDescriptionsCompareByValueAndByRepeatCounts()
        {
            var guid = Guid.NewGuid();
            // Every set shares the guid and name and has no description, so only the properties
            // can differ.
            Func<object[], Ifc2X3PropertySet> set = properties => new Ifc2X3PropertySet(guid, "Pset_Beam", null, properties);
            // A complex property holding one single value named Size.
            Func<string, Ifc2X3ComplexProperty> joint = size => new Ifc2X3ComplexProperty("J", null, "Joint", new object[] { new Ifc2X3PropertySingleValue("Size", null, size) });
            var twice20 = set(new object[] { joint("20"), joint("20"), joint("30") });
            // The same three joints in a different order must be equal and hash the same.
            var again = set(new object[] { joint("30"), joint("20"), joint("20") });

            Assert.True(twice20.Equals(again));
            Assert.Equal(twice20.GetHashCode(), again.GetHashCode());
            // The same items, other repeat counts.
            Assert.False(twice20.Equals(set(new object[] { joint("20"), joint("30"), joint("30") })));
        }

        [Fact]
        public void MarkupEntitiesHandOutIdsAcrossSegmentsAndTexts()
        {
            var markup = new MarkupEntityMultiMaterial(null);
            var segment3 = new Segment3(new Vector3(0, 0, 0), new Vector3(1, 0, 0));
            var segment2 = new Segment2(new Vector2(0, 0), new Vector2(0, 1));

            // The ids come from one counter shared by 3D segments, 2D segments and texts.
            Assert.Equal(1, markup.AddSegments3(new[] { segment3 }, MarkupMaterialType.Secondary));
            // An empty segment list returns -1 and uses no id, so the next call still gets 2.
            Assert.Equal(-1, markup.AddSegments2(new PositionVector(1, 1, 1), new Segment2[0], MarkupMaterialType.Primary));
            Assert.Equal(2, markup.AddSegments2(new PositionVector(1, 1, 1), new[] { segment2 }, MarkupMaterialType.Primary));
            Assert.Equal(3, markup.AddMarkupText(new PositionVector(4, 5, 6), new Vector2(1, 2), "note"));

            MarkupMaterialType material;
            PositionVector location;
            Vector2 offset;
            string text;
            Assert.Equal(new[] { segment3 }, markup.GetSegments3(1, out material));
            Assert.Equal(MarkupMaterialType.Secondary, material);
            // Id 2 belongs to 2D segments, so asking for 3D segments under it gives an empty
            // result.
            Assert.Empty(markup.GetSegments3(2, out material));
            Assert.Equal(new[] { segment2 }, markup.GetSegments2(2, out location, out material));
            Assert.Equal(new PositionVector(1, 1, 1), location);
            Assert.True(markup.GetMarkupText(3, out location, out offset, out text));
            Assert.Equal("note", text);
            // Only the text id is listed, not the segment ids.
            Assert.Equal(new[] { 3 }, markup.MarkupTextsIdCollection);

            // The view entity numbers its own items from 1, independently of the markup above.
            var view = new PerspectiveViewDependentMarkupEntity(45, new Vector3(), UnitVector3.UnitX, UnitVector3.UnitZ, null);
            Assert.Equal(1, view.AddViewSegments2(new[] { segment2 }));
            Assert.Equal(2, view.AddViewText(new Vector2(3, 4), "view"));
            Assert.True(view.GetViewText(2, out offset, out text));
            Assert.Equal(Tuple.Create(3.0, 4.0, "view"), Tuple.Create(offset.X, offset.Y, text));
        }

        [Fact]
        public void ClippingPlaneRaisesChangeWhenPositionOrDirectionIsSet()
        {
            var plane = new DynamicClippingPlane(new Vector3(), UnitVector3.UnitZ);
            var seen = new System.Collections.Generic.List<Vector3>();
            // Each event records position plus direction, so one vector shows both.
            plane.DynamicClippingPlaneChanged += (sender, e) => seen.Add(e.DynamicClippingPlane.Position + e.DynamicClippingPlane.Direction);

            plane.Position = new Vector3(0, 0, 5);
            plane.Direction = UnitVector3.UnitX;

            // One event per setter: (0,0,5)+UnitZ gives (0,0,6), then (0,0,5)+UnitX gives (1,0,5).
            Assert.Equal(new[] { new Vector3(0, 0, 6), new Vector3(1, 0, 5) }, seen);
        }

        [Fact]
        public void ReferenceObjectShowsIfcObjectsWithTheIfcGuid()
        {
            var guid = new Guid("00000000-0000-0000-0000-000000000041");
            var ifc = new ReferenceObject(ReferenceObjectId.Invalid, new ReferenceObjectClassIfc(ReferenceObjectTypeIfc.Product),
                new AxisAlignedBox3(), null, new ReferenceObjectGuid(guid, ReferenceObjectGuidType.MicrosoftGuid), new GeometryClassification());
            var dwg = new ReferenceObject(ReferenceObjectId.Invalid, new ReferenceObjectClassDwg(ReferenceObjectTypeDwg.Text),
                new AxisAlignedBox3(), null, new ReferenceObjectGuid(guid, ReferenceObjectGuidType.MicrosoftGuid), new GeometryClassification());

            // An IFC-class object prints its guid in the 22-character IFC form, while a DWG object
            // prints the standard Guid form.
            Assert.Equal("(IfcProduct 0000000000000000000011)", ifc.ToString());
            Assert.Equal("(DWGText 00000000-0000-0000-0000-000000000041)", dwg.ToString());
            // The first of the 22 characters holds only the top two bits, so an all-ones guid
            // starts with 3 and the rest are $.
            Assert.Equal("3" + new string('$', 21),
                new ReferenceObjectGuid(new Guid("ffffffff-ffff-ffff-ffff-ffffffffffff"), ReferenceObjectGuidType.MicrosoftGuid).AsIfcString());
            Assert.Equal("1" + new string('0', 21),
                new ReferenceObjectGuid(new Guid("40000000-0000-0000-0000-000000000000"), ReferenceObjectGuidType.MicrosoftGuid).AsIfcString());
        }
    }
}
