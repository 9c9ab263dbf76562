/*
 * Drives the main window as a user would. A ribbon button is clicked through its ToolStrip, and
 * the task view that appears in panelTask is run with a format type and a path or address. Results
 * are read from the window's Document and title and from the task's status label. Each test gets a
 * new FormMain and a unique temporary .ifczip path, both released in Dispose. WriteIfczip must run
 * before a task reads that path, and the STEP text it writes is the shared Header followed by the
 * test's own DATA section.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Eldanix.Data;
using Eldanix.Format.ISO;
using Eldanix.Schema.IFC;
using Eldanix.Shell.Forms;
using Eldanix.Shell.Views;
using EldanixLibraryService;
using Xunit;

namespace Tekla.Reviewer.Tests.EldanixSchemaIFC
{
    /// <summary>The shell's tasks, opened through its ribbon as the user does (run under Xvfb).</summary>
    public class ShellTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test has its own window and file
        /// name.
        /// </summary>
        readonly FormMain m_form = new FormMain();
        readonly string m_file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ifczip");

        public void Dispose()
        {
            m_form.Dispose();
            // File.Delete does nothing when the file was never written, so tests that import
            // nothing still dispose cleanly.
            File.Delete(m_file);
        }

        /// <summary>Clicks the ribbon button and returns the task view the window then shows.</summary>
        TaskCreate Open(string button)
        {
            // Ribbon buttons sit on nested ToolStrips, so every descendant control is searched; if
            // no strip has the button, nothing is clicked and the lookup or cast below throws.
            foreach (ToolStrip strip in All(m_form).OfType<ToolStrip>())
                if (strip.Items.ContainsKey(button))
                    strip.Items[button].PerformClick();
            // The task view is taken as panelTask's first child, so the click must have replaced
            // that content synchronously.
            return (TaskCreate)m_form.Controls.Find("panelTask", true)[0].Controls[0];
        }

        static Control[] All(Control control)
        {
            // Depth-first: each control comes before its own descendants.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
        }

        static string Text(TaskCreate task, string name)
        {
            // Searches all descendants of the task by control name and takes the first match.
            return task.Controls.Find(name, true)[0].Text;
        }

        void WriteIfczip(string step)
        {
            // The archive holds one entry, library.ifc; the usings dispose the entry first, then
            // the archive, which writes the zip directory and closes the file.
            using (ZipArchive zip = new ZipArchive(File.Create(m_file), ZipArchiveMode.Create))
            using (Stream entry = zip.CreateEntry("library.ifc").Open())
            {
                // ASCII is enough because non-ASCII text in the STEP data is written with \X2\
                // escapes, as in the library name below.
                byte[] bytes = Encoding.ASCII.GetBytes(step);
                entry.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Shared STEP header of six lines declaring the IFC4 schema; each test appends its own
        /// DATA section.
        /// </summary>
        const string Header = "ISO-10303-21;\nHEADER;\nFILE_DESCRIPTION(('ViewDefinition [Library]'),'2;1');\n" +
            "FILE_NAME('library.ifc','2024-05-02T10:00:00',('A. Author'),('Office'),'pre','system',$);\nFILE_SCHEMA(('IFC4'));\nENDSEC;\n";

        [Fact]
        public void ImportDocumentListsLibraryIfzAndReadsTheIfczipIntoAProjectLibrary()
        {
            TaskCreate task = Open("buttonImportDocument");
            ListView formats = (ListView)task.Controls.Find("listFormats", true)[0];
            // Importing a document offers exactly one format.
            Assert.Equal(new[] { "IFC Library" }, formats.Items.Cast<ListViewItem>().Select(i => i.Text));

            // The library names its owner history before that is defined; an unknown entity is skipped.
            WriteIfczip(Header + "DATA;\n/* a library */\n#1=IFCPROJECTLIBRARY('2O2Fr$t4X7Zf8NOew3FLOH',#2,'Doors \\X2\\00C4\\X0\\ O''Neil'," +
                "'Standard doors',$,IFCIDENTIFIER('LIB-1'),$,$,$);\n#2=IFCOWNERHISTORY(#3,$,$,.ADDED.,$,$,$,0);\n#3=IFCPERSONANDORGANIZATION($,$,$);\nENDSEC;\nEND-ISO-10303-21;\n");
            // Run takes the format type and the file path; the result of the read becomes the
            // window's Document.
            task.Run(typeof(LibraryIFZ), m_file);

            IfcProjectLibrary library = Assert.IsType<IfcProjectLibrary>(m_form.Document);
            // The \X2\00C4\X0\ escape decodes to Ä, and the doubled quote to a single quote.
            Assert.Equal("Doors \u00C4 O'Neil", library.Name.Value.Value);
            Assert.Equal("Standard doors", library.Description.Value.Value);
            Assert.Equal("LIB-1", library.Identification.Value.Value);
            Assert.NotNull(library.OwnerHistory);
            // The status names the format, the entity kind, the library name and the schema taken
            // from the header.
            Assert.Equal("IFC Library: read Project Library 'Doors \u00C4 O'Neil' (IFC4)", Text(task, "labelStatus"));
            Assert.Equal("Eldanix - Doors \u00C4 O'Neil", m_form.Text);
        }

        [Fact]
        public void ExportTaskWithNoMatchingFormatListsNone()
        {
            TaskCreate task = Open("buttonExportClassification");
            Assert.Empty(((ListView)task.Controls.Find("listFormats", true)[0]).Items);
            Assert.Equal("No format to export with.", Text(task, "labelStatus"));
        }

        [Fact]
        public void EldanixOnlineConnectsToItsServiceStandIn()
        {
            // Binding port 0 lets the OS pick a free port; the listener is stopped at once so the
            // service can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string prefix = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            using (new LibraryService(prefix, Path.GetTempPath()))
            {
                TaskCreate task = Open("buttonImportLibrary");
                task.Run(typeof(EldanixOnline), prefix);
                // The status reports OK once the local service answers at the prefix.
                Assert.Equal("Eldanix.com: OK", Text(task, "labelStatus"));

                // A path the service does not serve gives NotFound in Status rather than an
                // exception from Connect.
                EldanixOnline online = new EldanixOnline { URL = prefix + "missing" };
                online.Connect();
                Assert.Equal(ConnectionStatus.NotFound, online.Status);
            }
        }

        [Fact]
        public void MalformedStepFileIsReportedAsAnErrorWithItsLine()
        {
            TaskCreate task = Open("buttonImportDocument");
            WriteIfczip(Header + "DATA;\n#1=IFCPROJECTLIBRARY('2O2Fr$t4X7Zf8NOew3FLOH',$,'Doors',$,$,$,$,$,$)\nENDSEC;\nEND-ISO-10303-21;\n");
            task.Run(typeof(LibraryIFZ), m_file);
            Assert.Equal("IFC Library: Line 9: ';' expected.", Text(task, "labelStatus"));

            WriteIfczip(Header + "DATA;\n#1=IFCPROJECTLIBRARY('2O2Fr$t4X7Zf8NOew3FLOH',#9,'Doors',$,$,$,$,$,$);\nENDSEC;\nEND-ISO-10303-21;\n");
            task.Run(typeof(LibraryIFZ), m_file);
            // An undefined reference is reported on the line of the record that uses it, and no
            // document is kept.
            Assert.Equal("IFC Library: Line 8: #9 is not defined.", Text(task, "labelStatus"));
            Assert.Null(m_form.Document);
        }
    }
}
