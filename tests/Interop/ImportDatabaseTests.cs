/*
 * Feeds a pipe-separated file of object, attribute and hierarchy records to the foreign object
 * import database and to the model file loader, and checks how each record is tied back to the
 * object it names. Objects get new ids on import, so the tests find them by ordering the ids
 * rather than by the numbers written in the file. The first test reads one file directly and also
 * checks that a bad GUID is rejected. The second loads the same content twice through
 * ModelFileLoader into one View: equal numbers in two files do not merge their objects, and
 * removing one file leaves the other's. Temporary files are deleted in finally blocks.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;
using Tekla.ModelSharingFoundation.Data.Interop;
using Tekla.Reviewer.Primitives;
using Xunit;
using View = Tekla.ModelSharingFoundation.GeometricModel.View;

namespace Tekla.Reviewer.Tests.Interop
{
    public class ImportDatabaseTests
    {
        // The file's objects 1 and 2, their attributes and hierarchy.
        private static readonly string[] Lines =
        {
            "object|2|Ifc|5|11111111-0000-0000-0000-000000000002|1|0 0 1000|1000 1000 2000",
            "object|1|Ifc|5|11111111-0000-0000-0000-000000000001|1|0 0 0|1000 1000 1000",
            "attribute|1|RectangleProfile|R200|0 0 0|1 0 0|0 0 1|3000|200 100",
            "attribute|2|Material|Steel|1 0 0 1",
            // A material may have no colour; an attribute of an object not in the file has none.
            "attribute|2|Material|Concrete",
            "attribute|7|CustomPropertySet|22222222-0000-0000-0000-000000000002|Pset|About|Load=5|Fire=R60",
            "attribute|1|MaterialLayerSetUsage|Wall|1|2|10|100;1;Brick|-;0;Air",
            "hierarchy|Aggregation|2|1",
        };

        /// <summary>
        /// Writes the records to a new temp file and returns its path; the caller deletes it.
        /// </summary>
        private static string Write(string[] lines)
        {
            string fileName = Path.GetTempFileName();
            File.WriteAllLines(fileName, lines);
            return fileName;
        }

        /// <summary>
        /// The file's object 1 and 2: objects get new ids, consecutive in the order of their
        /// records, so object 2, written first, has the lower one.
        /// </summary>
        private static ReferenceObject[] Objects(IEnumerable<ReferenceObject> objects)
        {
            // Sorts by new id, checks the two ids are consecutive, and swaps the pair back so
            // index 0 is the file's object 1.
            var ordered = objects.OrderBy(o => o.ReferenceObjectId).ToArray();
            Assert.Equal(2, ordered.Length);
            // Example: if object 2 got id 10, object 1 has id 11, and the method returns them as
            // [11, 10].
            Assert.Equal(ordered[0].ReferenceObjectId + 1, ordered[1].ReferenceObjectId);
            return new[] { ordered[1], ordered[0] };
        }

        [Fact]
        public void AttributesAndHierarchyAreReadFromTheImportDatabase()
        {
            string fileName = Write(Lines);
            try
            {
                // Disposing the database releases the file before it is rewritten below.
                using (var database = new ForeignObjectImportDatabase(fileName))
                {
                    ReferenceObject[] objects = Objects(database.ReferenceObjects);
                    ReferenceObject first = objects[0];
                    ReferenceObject second = objects[1];

                    var attributes = database.Attributes.ToList();
                    // The attribute for object 7 is still returned in file order, with a null
                    // owner.
                    Assert.Equal(new[] { ReferenceObjectAttributeEntryType.RectangleProfile, ReferenceObjectAttributeEntryType.Material, ReferenceObjectAttributeEntryType.Material, ReferenceObjectAttributeEntryType.CustomPropertySet, ReferenceObjectAttributeEntryType.MaterialLayerSetUsage },
                                 attributes.Select(a => a.AttributeEntryType).ToArray());
                    // Attribute records carry the file's object number, which is resolved to the
                    // imported object: the profile belongs to the file's object 1.
                    Assert.Same(first, attributes[0].ReferenceObject);
                    var profile = (Ifc2X3RectangleProfile)attributes[0].AttributeValue;
                    Assert.Equal("R200", profile.ProfileName);
                    // The components 1 0 0 1 come out as red 255, green 0, blue 0 and alpha 255.
                    Assert.Equal(Color.FromArgb(255, 255, 0, 0), ((Ifc2X3Material)attributes[1].AttributeValue).Color);
                    // Without a colour field the material's Color is null.
                    Assert.Null(((Ifc2X3Material)attributes[2].AttributeValue).Color);
                    Assert.Null(attributes[3].ReferenceObject);
                    // Load=5 and Fire=R60 are the two properties.
                    Assert.Equal(2, ((Ifc2X3PropertySet)attributes[3].AttributeValue).Properties.Count());
                    var layers = ((Ifc2X3MaterialLayerSetUsage)attributes[4].AttributeValue).MaterialLayers.ToList();
                    // Each layer is a thickness, a second field and a material name separated by
                    // semicolons; a dash as thickness gives a null LayerThickness, as the Air
                    // layer shows.
                    Assert.Equal(new[] { "Brick", "Air" }, layers.Select(l => l.Material.MaterialName));
                    Assert.Null(layers[1].LayerThickness);

                    // The relation is child 2 of parent 1; the enumeration ends after it.
                    ReferenceObjectHierarchyRelationship relationship = database.Hierarchy.Single();
                    // So the record "Aggregation|2|1" lists the child's number before the
                    // parent's.
                    Assert.Same(first, relationship.Parent);
                    Assert.Same(second, relationship.Child);
                    Assert.Equal(HierarchyRelationshipType.HR_Aggregation, relationship.RelationshipType);
                }
                // A GUID field that does not parse makes opening the file as a ReferenceFile throw
                // InvalidDataException.
                File.WriteAllText(fileName, "object|1|Ifc|5|not a guid|1|0 0 0|1 1 1");
                Assert.Throws<InvalidDataException>(() => new Tekla.ModelSharingFoundation.Data.ReferenceFile(fileName));
            }
            finally
            {
                File.Delete(fileName);
            }
        }

        [Fact]
        public void ModelFilesWithTheSameIdsAreLoadedIntoOneView()
        {
            // Both files have the same content, so their object numbers and GUIDs coincide.
            var modelFiles = new[] { new ModelFile { FileName = Write(Lines) }, new ModelFile { FileName = Write(Lines) } };
            try
            {
                using (var loader = new ModelFileLoader())
                using (var view = new View())
                {
                    foreach (var modelFile in modelFiles)
                    {
                        loader.Add(modelFile);
                    }
                    // The files are read only by LoadFiles, after all are added; GetReferenceFile
                    // then maps each ModelFile to its loaded ReferenceFile.
                    loader.LoadFiles();
                    var files = modelFiles.Select(loader.GetReferenceFile).ToList();
                    foreach (var file in files)
                    {
                        view.AddReferenceObjects(file, new Transform3(), file.ReferenceObjectCollection, null, null);
                    }

                    // Two objects per file gives four in the view, so the equal numbers and GUIDs
                    // did not merge anything.
                    Assert.Equal(4, view.ReferenceObjects.Count());
                    foreach (var file in files)
                    {
                        ReferenceObject[] objects = Objects(view.GetReferenceObjects(file));
                        // The view's objects for a file are exactly that file's collection.
                        Assert.Equal(objects.OrderBy(o => o.ReferenceObjectId), file.ReferenceObjectCollection.OrderBy(o => o.ReferenceObjectId));
                        ForeignObjectImportDatabase database = file.InteropReferenceFile.ForeignObjectImportDatabase;
                        // The expected owners follow the attribute order: the profile of object 1,
                        // both materials of object 2, none for object 7, and the layers of object
                        // 1.
                        Assert.Equal(new[] { objects[0], objects[1], objects[1], null, objects[0] }, database.Attributes.Select(a => a.ReferenceObject));
                        ReferenceObjectHierarchyRelationship relationship = database.Hierarchy.Single();
                        Assert.Equal(new[] { objects[0], objects[1] }, new[] { relationship.Parent, relationship.Child });
                    }
                    // Removing one file leaves the other's objects.
                    view.RemoveReferenceObjects(files[0]);
                    Assert.Equal(files[1].ReferenceObjectCollection.OrderBy(o => o.ReferenceObjectId), view.ReferenceObjects.OrderBy(o => o.ReferenceObjectId));
                }
            }
            finally
            {
                foreach (var modelFile in modelFiles)
                {
                    File.Delete(modelFile.FileName);
                }
            }
        }
    }
}
