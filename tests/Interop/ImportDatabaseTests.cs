using System.Drawing;
using System.IO;
using System.Linq;
using Tekla.ModelSharingFoundation.Data;
using Tekla.ModelSharingFoundation.Data.Interop;
using Xunit;

namespace Tekla.Reviewer.Tests.Interop
{
    public class ImportDatabaseTests
    {
        [Fact]
        public void AttributesAndHierarchyAreReadFromTheImportDatabase()
        {
            string fileName = Path.GetTempFileName();
            File.WriteAllLines(fileName, new[]
            {
                "object|1|Ifc|5|11111111-0000-0000-0000-000000000001|1|0 0 0|1000 1000 1000",
                "object|2|Ifc|5|11111111-0000-0000-0000-000000000002|1|0 0 1000|1000 1000 2000",
                "attribute|1|RectangleProfile|R200|0 0 0|1 0 0|0 0 1|3000|200 100",
                "attribute|2|Material|Steel|1 0 0 1",
                // A material may have no colour; an attribute of an object not in the file has none.
                "attribute|2|Material|Concrete",
                "attribute|7|CustomPropertySet|22222222-0000-0000-0000-000000000002|Pset|About|Load=5|Fire=R60",
                "attribute|1|MaterialLayerSetUsage|Wall|1|2|10|100;1;Brick|-;0;Air",
                "hierarchy|Aggregation|2|1",
            });
            try
            {
                using (var database = new ForeignObjectImportDatabase(fileName))
                {
                    ReferenceObject first = database.ReferenceObjects.Single(o => o.ReferenceObjectId == (ReferenceObjectId)1);
                    ReferenceObject second = database.ReferenceObjects.Single(o => o.ReferenceObjectId == (ReferenceObjectId)2);

                    var attributes = database.Attributes.ToList();
                    Assert.Equal(new[] { ReferenceObjectAttributeEntryType.RectangleProfile, ReferenceObjectAttributeEntryType.Material, ReferenceObjectAttributeEntryType.Material, ReferenceObjectAttributeEntryType.CustomPropertySet, ReferenceObjectAttributeEntryType.MaterialLayerSetUsage },
                                 attributes.Select(a => a.AttributeEntryType).ToArray());
                    Assert.Same(first, attributes[0].ReferenceObject);
                    var profile = (Ifc2X3RectangleProfile)attributes[0].AttributeValue;
                    Assert.Equal("R200", profile.ProfileName);
                    Assert.Equal(Color.FromArgb(255, 255, 0, 0), ((Ifc2X3Material)attributes[1].AttributeValue).Color);
                    Assert.Null(((Ifc2X3Material)attributes[2].AttributeValue).Color);
                    Assert.Null(attributes[3].ReferenceObject);
                    Assert.Equal(2, ((Ifc2X3PropertySet)attributes[3].AttributeValue).Properties.Count());
                    var layers = ((Ifc2X3MaterialLayerSetUsage)attributes[4].AttributeValue).MaterialLayers.ToList();
                    Assert.Equal(new[] { "Brick", "Air" }, layers.Select(l => l.Material.MaterialName));
                    Assert.Null(layers[1].LayerThickness);

                    // The relation is child 2 of parent 1; the enumeration ends after it.
                    ReferenceObjectHierarchyRelationship relationship = database.Hierarchy.Single();
                    Assert.Same(first, relationship.Parent);
                    Assert.Same(second, relationship.Child);
                    Assert.Equal(HierarchyRelationshipType.HR_Aggregation, relationship.RelationshipType);
                }
                File.WriteAllText(fileName, "object|1|Ifc|5|not a guid|1|0 0 0|1 1 1");
                Assert.Throws<InvalidDataException>(() => new Tekla.ModelSharingFoundation.Data.ReferenceFile(fileName));
            }
            finally
            {
                File.Delete(fileName);
            }
        }
    }
}
