/*
 * Tests reading an XML project file in two forms: as an `XmlProject` that mirrors the file's
 * elements, and through `XmlProject.Load` as a `Project` catalogue of models, versions and data
 * set identifiers that link back to their owners. `WithFile` puts the fixture text into a
 * temporary file, runs the reader on it and deletes the file afterwards. Both readers therefore
 * have to read everything they need before they return. The last test uses an `Attributes` store
 * on its own to add, look up and remove reference objects and their attribute entries.
 */
using System;
using System.IO;
using System.Linq;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;
using Tekla.ModelSharingFoundation.ReferenceModelDatabase;
using Xunit;

namespace Tekla.Reviewer.Tests.ModelSharingFoundationReferenceModelDatabase
{
    public class ReferenceModelDatabaseTests
    {
        /// <summary>
        /// The fixture has two models. Only the first model has versions, and only its first
        /// version holds a reference file with a placement. The axis elements leave out some
        /// components, and the assertions expect each missing component to read as 0.
        /// </summary>
        private const string ProjectFile = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Project Guid=""00000000-0000-0000-0000-000000000001"">
  <Name>Tower</Name>
  <Model Guid=""00000000-0000-0000-0000-000000000010"">
    <Name>Structure</Name>
    <Version Guid=""00000000-0000-0000-0000-000000000100"">
      <Name>First</Name>
      <ReferenceFile Guid=""00000000-0000-0000-0000-000000001000"">
        <Name>Frame</Name>
        <LocalFileName>frame.ifc</LocalFileName>
        <Origin X=""1000"" Y=""-2000.5"" Z=""3"" />
        <XAxis Y=""1"" />
        <YAxis X=""-1"" />
        <ZAxis Z=""1"" />
        <ScaleFactor>0.5</ScaleFactor>
      </ReferenceFile>
    </Version>
    <Version Guid=""00000000-0000-0000-0000-000000000200"">
      <Name>Second</Name>
    </Version>
  </Model>
  <Model Guid=""00000000-0000-0000-0000-000000000020"">
    <Name>Services</Name>
  </Model>
</Project>";

        /// <summary>
        /// `GetTempFileName` creates an empty file, which `WriteAllText` then overwrites. The
        /// `finally` block deletes the file even when `read` throws, so the refused-file test
        /// leaves no file behind. Anything `read` returns must not need the file afterwards.
        /// </summary>
        private static T WithFile<T>(string content, Func<string, T> read)
        {
            string fileName = Path.GetTempFileName();
            try
            {
                File.WriteAllText(fileName, content);
                return read(fileName);
            }
            finally
            {
                File.Delete(fileName);
            }
        }

        [Fact]
        public void AProjectFileIsReadWithModelsVersionsAndPlacedReferenceFiles()
        {
            var xmlProject = WithFile(ProjectFile, fileName => new XmlProject(fileName));
            Assert.Equal("Tower", xmlProject.Name);
            Assert.Equal(new Guid("00000000-0000-0000-0000-000000000001"), xmlProject.Identifier);
            // Models are expected in the order they appear in the document.
            Assert.Equal(new[] { "Structure", "Services" }, xmlProject.Models.Select(m => m.Name));
            XmlVersion[] versions = xmlProject.Models.First().Versions.ToArray();
            Assert.Equal(new[] { "First", "Second" }, versions.Select(v => v.Name));
            // A version without `ReferenceFile` elements gives an empty sequence, not null.
            Assert.Empty(versions[1].ReferenceFiles);
            XmlReferenceFile referenceFile = versions[0].ReferenceFiles.Single();
            Assert.Equal(new Guid("00000000-0000-0000-0000-000000001000"), referenceFile.Identifier);
            Assert.Equal("Frame", referenceFile.Name);
            Assert.Equal("frame.ifc", referenceFile.LocalFileName);
            Assert.Equal(new PositionVector(1000, -2000.5, 3), referenceFile.Origin);
            // Only `Y="1"` is given, so the X axis is world Y, and `X="-1"` makes the Y axis world
            // -X. Together this is a quarter turn about Z.
            Assert.Equal(UnitVector.UnitY, referenceFile.XAxis);
            Assert.Equal(new UnitVector(-1, 0, 0), referenceFile.YAxis);
            Assert.Equal(UnitVector.UnitZ, referenceFile.ZAxis);
            Assert.Equal(0.5, referenceFile.ScaleFactor);

            // The catalogue: each model and version knows its owner, each reference file becomes a
            // data set identifier of its version.
            Project project = WithFile(ProjectFile, XmlProject.Load);
            Assert.Equal("Tower", project.Name);
            Model model = project.ModelCollection.First();
            Assert.Same(project, model.Project);
            Assert.Equal(new Guid("00000000-0000-0000-0000-000000000010"), model.Identifier);
            Assert.Equal(new[] { "First", "Second" }, model.VersionCollection.Select(v => v.Name));
            ModelVersion version = model.VersionCollection[0];
            Assert.Same(model, version.Model);
            DataSetIdentifier dataSet = version.DataSetIdentifierCollection.Single();
            Assert.Same(version, dataSet.Version);
            // The data set identifier carries the reference file's own Guid, so the two views can
            // be matched by identifier.
            Assert.Equal(referenceFile.Identifier, dataSet.DataSet);
            // A model without `Version` elements still gets an empty collection.
            Assert.Empty(project.ModelCollection[1].VersionCollection);
        }

        [Fact]
        public void AMalformedProjectFileIsRefused()
        {
            // An unknown `Colour` element inside a `Version` must make `Load` throw
            // `ArgumentException`; `WithFile` still deletes the file.
            Assert.Throws<ArgumentException>(() => WithFile(ProjectFile.Replace("<Name>Second</Name>", "<Name>Second</Name><Colour />"), XmlProject.Load));
        }

        [Fact]
        public void ReferenceObjectsAndTheirAttributesAreAddedRemovedAndLookedUp()
        {
            // The version is built through the factory chain `Project`, `CreateModel`,
            // `CreateModelVersion`, so it has an owning model and project.
            ModelVersion version = new Project(Guid.NewGuid(), "P").CreateModel("M", Guid.NewGuid()).CreateModelVersion("V", Guid.NewGuid());
            var box = new AxisAlignedBox3(0, 1, 0, 1, 0, 1);
            // Both objects share one box and differ only in their identifier (1 and 2), which is
            // what `Attributes` must tell apart.
            var first = new ReferenceObject((ReferenceObjectId)1, null, box, null, default(ReferenceObjectGuid), default(GeometryClassification));
            var second = new ReferenceObject((ReferenceObjectId)2, null, box, null, default(ReferenceObjectGuid), default(GeometryClassification));
            var attributes = new Attributes();

            attributes.AddReferenceObject(version, first);
            Assert.True(attributes.HasReferenceObject(first));
            Assert.False(attributes.HasReferenceObject(second));
            // Adding an object that is already present throws instead of being ignored.
            Assert.Throws<ArgumentException>(() => attributes.AddReferenceObject(version, first));

            var material = new ReferenceObjectAttributeEntry(first, ReferenceObjectAttributeEntryType.Material, "Steel");
            var profile = new ReferenceObjectAttributeEntry(first, ReferenceObjectAttributeEntryType.RectangleProfile, "R200");
            var other = new ReferenceObjectAttributeEntry(second, ReferenceObjectAttributeEntryType.Material, "Concrete");
            attributes.AddReferenceObjectAttribute(material);
            attributes.AddReferenceObjectAttribute(other);
            attributes.AddReferenceObjectAttribute(profile);
            // Entries come back per object in the order they were added: `material`, `other`,
            // `profile` gives `[material, profile]` for the first object, and the second object's
            // entry in between is left out.
            Assert.Equal(new[] { material, profile }, attributes.GetAttributesForReferenceObject(first));
            Assert.Equal(new[] { other }, attributes.GetAttributesForReferenceObject(second));

            attributes.RemoveReferenceObject(first);
            Assert.False(attributes.HasReferenceObject(first));
            // Removing an object that is no longer there throws, just as a duplicate add does.
            Assert.Throws<ArgumentException>(() => attributes.RemoveReferenceObject(first));
        }
    }
}
