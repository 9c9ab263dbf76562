/*
 * Round-trip tests for XML-serializable format classes (mvdXML, COLLADA, BPMN definitions and
 * Microsoft Project), plus one test of reading IFC zip files. Each XML test parses a literal
 * document, serializes the result, parses it again and checks that values survived both passes.
 * The IFC test writes a one-entry zip to a temporary file and checks how string escapes and
 * numbers too large to hold are handled.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Eldanix.Format.Custom;
using Eldanix.Format.Custom.Collada;
using Eldanix.Format.Custom.OMG;
using Eldanix.Format.ISO;
using Eldanix.Schema.IFC;
using Project = Eldanix.Format.Custom.Microsoft.Project;
using Xunit;

namespace Tekla.Reviewer.Tests.EldanixSchemaIFC
{
    public class FormatTests
    {
        /// <summary>Reads the document, writes it back and reads what was written.</summary>
        private static T ReadWriteRead<T>(string xml)
        {
            // One serializer does both reads and the write. The checks run on the second read, so
            // any member that is lost when writing makes them fail.
            var serializer = new XmlSerializer(typeof(T));
            var read = serializer.Deserialize(new StringReader(xml));
            var written = new StringWriter();
            serializer.Serialize(written, read);
            return (T)serializer.Deserialize(new StringReader(written.ToString()));
        }

        [Fact]
        public void MvdXmlDocumentIsReadAndWrittenBack()
        {
            // Attributes map to properties, such as name to Name. applicableSchema and requirement
            // values map to enum members, and 'not relevant' maps to NotRelevant.
            var mvd = ReadWriteRead<mvdXML>(
                "<mvdXML uuid='00000000-0000-0000-0000-000000000001' name='Handover'>" +
                "<Templates><ConceptTemplate name='Material' applicableSchema='IFC4' applicableEntities='IfcElement'/></Templates>" +
                "<Views><ModelView name='Design' applicableSchema='IFC4'><Roots><ConceptRoot name='Wall' applicableRootEntity='IfcWall'><Concepts>" +
                "<ConceptLeafNode name='Wall material'><Template ref='00000000-0000-0000-0000-000000000002'/>" +
                "<Requirements><Requirement applicability='export' requirement='not relevant'/></Requirements></ConceptLeafNode>" +
                "</Concepts></ConceptRoot></Roots></ModelView></Views></mvdXML>");
            Assert.Equal("Handover", mvd.Name);
            Assert.Equal(MvdSchemaEnum.IFC4, mvd.Templates.Single().ApplicableSchema);
            var leaf = mvd.Views.Single().Roots.Single().Concepts.Single();
            Assert.Equal("IfcWall", mvd.Views[0].Roots[0].ApplicableRootEntity);
            Assert.Equal(MvdRequirementEnum.NotRelevant, leaf.Requirements.Single().Requirement);
            // The ref attribute is parsed into a Guid, not kept as text.
            Assert.Equal(new System.Guid("00000000-0000-0000-0000-000000000002"), leaf.Template.Ref);
        }

        [Fact]
        public void ColladaDocumentIsReadAndWrittenBack()
        {
            // Member names match the element names. Array content such as float_array stays as one
            // string ("0 0 1").
            var collada = ReadWriteRead<COLLADA>(
                "<COLLADA><asset><up_axis>Z_UP</up_axis></asset><library_geometries><geometry id='g1' name='Box'><mesh>" +
                "<source id='s1'><float_array id='a1' count='3'>0 0 1</float_array><technique_common>" +
                "<accessor source='#a1' count='1' stride='3'><param name='X' type='float'/></accessor></technique_common></source>" +
                "<vertices id='v1'><input semantic='POSITION' source='#s1'/></vertices>" +
                "<triangles count='1'><input semantic='VERTEX' source='#v1' offset='0'/><p>0 0 0</p></triangles>" +
                "</mesh></geometry></library_geometries><scene><instance_visual_scene url='#scene'/></scene></COLLADA>");
            Assert.Equal("Z_UP", collada.asset.up_axis);
            var mesh = collada.library_geometries.Single().mesh;
            Assert.Equal("0 0 1", mesh.source[0].float_array.values);
            Assert.Equal("float", mesh.source[0].technique_common.accessor.param.Single().type);
            Assert.Equal("POSITION", mesh.vertices.input.Single().semantic);
            Assert.Equal("#v1", mesh.triangles[0].input[0].source);
            Assert.Equal("#scene", collada.scene.Single().url);
        }

        [Fact]
        public void BpmnDocumentWithDiagramIsReadAndWrittenBack()
        {
            // The process children of different element kinds are expected in document order s, t,
            // f, e. The message becomes the second root element. The diagram and its Bounds use
            // their own XML namespaces.
            var definitions = ReadWriteRead<Definitions>(
                "<definitions id='d1' name='Build'><process id='p1'><startEvent id='s'/><task id='t' name='Pour'/>" +
                "<sequenceFlow id='f' sourceRef='s' targetRef='t'/>" +
                "<endEvent id='e'><dataInputAssociations><DataInputAssociation id='a1'/><DataInputAssociation id='a2'/></dataInputAssociations></endEvent></process><message id='m' />" +
                "<BPMNDiagram xmlns='http://www.omg.org/spec/BPMN/20100524/DI' name='Plan'><BPMNPlane bpmnElement='p1'>" +
                "<BPMNShape bpmnElement='t'><Bounds xmlns='http://www.omg.org/spec/DD/20100524/DC' x='10' y='20' width='100' height='80'/></BPMNShape>" +
                "</BPMNPlane></BPMNDiagram></definitions>");
            Assert.Equal("d1", definitions.id);
            var process = (Process)definitions.rootElements[0];
            Assert.Equal(new[] { "s", "t", "f", "e" }, process.flowElements.Select(e => e.id));
            Assert.Equal("Pour", process.flowElements.OfType<Task>().Single().name);
            Assert.Equal(new[] { "a1", "a2" }, process.flowElements.OfType<EndEvent>().Single().dataInputAssociations.Select(a => a.id));
            Assert.IsType<Message>(definitions.rootElements[1]);
            var shape = (BPMNShape)((BPMNPlane)definitions.diagrams.Single().rootElement).planeElement.Single();
            // The width attribute is read as a float.
            Assert.Equal(100f, shape.bounds.width);
        }

        [Fact]
        public void ProjectDocumentWithCalendarExceptionsIsReadAndWrittenBack()
        {
            // A Type of 1 is expected to map to ExceptionType.Daily. Duration stays as the raw
            // text PT16H0M0S, and UID is read as a number.
            var project = ReadWriteRead<Project.Project>(
                "<Project><Name>Build</Name><Calendars><Calendar><UID>1</UID><Name>Standard</Name>" +
                "<Exceptions><Exception><Name>Holiday</Name><Type>1</Type></Exception></Exceptions></Calendar></Calendars>" +
                "<Tasks><Task><UID>2</UID><ID>1</ID><Name>Foundations</Name><Duration>PT16H0M0S</Duration>" +
                "<Baseline><Number>0</Number></Baseline></Task></Tasks></Project>");
            Assert.Equal("Build", project.Name);
            Assert.Equal(Project.ExceptionType.Daily, project.Calendars.Single().Exceptions.Single().Type);
            var task = project.Tasks.Single();
            Assert.Equal(2, task.UID);
            Assert.Equal("PT16H0M0S", task.Duration);
            Assert.Single(task.Baseline);
        }

        [Fact]
        public void IfczipReadsADoubledBackslashAsOneAndANumberOutOfRangeAsBrokenData()
        {
            // A unique temporary file name is used, and it is deleted in the finally block.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ifczip");
            // Each call overwrites the file with a zip holding one library.ifc entry. id fills the
            // instance name and objectType fills the fifth attribute, then the file is loaded.
            Func<string, string, LibraryIFZ> load = (id, objectType) =>
            {
                // The zip and entry streams are disposed before Load, so the archive is complete
                // and the file is closed.
                using (var zip = new ZipArchive(File.Create(file), ZipArchiveMode.Create))
                using (Stream entry = zip.CreateEntry("library.ifc").Open())
                {
                    byte[] bytes = Encoding.ASCII.GetBytes("ISO-10303-21;\nHEADER;\nENDSEC;\nDATA;\n" + id +
                        "=IFCPROJECTLIBRARY('2O2Fr$t4X7Zf8NOew3FLOH',$,'Share \\\\SRV01\\\\Libraries',$," + objectType + ",$,$,$,$);\nENDSEC;\nEND-ISO-10303-21;\n");
                    entry.Write(bytes, 0, bytes.Length);
                }
                var format = new LibraryIFZ { URL = file };
                format.Load();
                return format;
            };
            try
            {
                // objectType $ is the unset value; the name is unwrapped through two Value levels.
                Assert.Equal(@"Share \SRV01\Libraries", ((IfcProjectLibrary)load("#1", "$").Target).Name.Value.Value);
                // An integer, a real and an instance name too large to hold.
                Assert.Equal("Line 5: number out of range.", Assert.Throws<InvalidDataException>(() => load("#1", "99999999999999999999")).Message);
                // 1.0E400 is beyond the range of a double.
                Assert.Equal("Line 5: number out of range.", Assert.Throws<InvalidDataException>(() => load("#1", "1.0E400")).Message);
                // The instance name itself is too large, which gives the same error.
                Assert.Equal("Line 5: number out of range.", Assert.Throws<InvalidDataException>(() => load("#99999999999999999999", "$")).Message);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
